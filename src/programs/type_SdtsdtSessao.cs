/*
 * Carries a login string: its JSON holds the value as Login, and the REST contract class turns a
 * received Login into a record, mapping null to an empty string.
 */
using System.Runtime.Serialization;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class SdtsdtSessao : GxUserType
   {
      public string gxTpr_Login = "";
      protected override object JSONObject
      {
         get { return new { Login = gxTpr_Login }; }
      }
   }

   [DataContract]
   public class SdtsdtSessao_RESTInterface
   {
      [DataMember]
      public string Login;

      public SdtsdtSessao sdt
      {
         get { return new SdtsdtSessao { gxTpr_Login = Login ?? "" }; }
      }
   }
}
