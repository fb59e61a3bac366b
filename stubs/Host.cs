// Stands in for the web server: WCF's own web host serves the REST service.
using System;
using System.ServiceModel.Web;
namespace GeneXus.Programs {
   public class Host
   {
      public static void Start( string url )
      {
         new WebServiceHost(typeof(setsessaoweb_services), new Uri(url)).Open();
      }

      public static void Main( string[] args )
      {
         Start(args[0]);
         Console.ReadLine();
      }
   }
}
