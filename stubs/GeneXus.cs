// Stand-in for the GeneXus standard classes, which no registry serves.
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.Net;
using System.ServiceModel.Web;
using System.Threading;
using System.Web.Script.Serialization;
using GeneXus.Application;
namespace GeneXus.Application {
   public interface IGxSession
   {
      void Set( string key, string value );
      string Get( string key );
   }

   public interface IGxContext
   {
      int Gx_err { get; set; }
      IGxSession GetSession( );
      void SetDefaultTheme( string theme );
      void SetSubmitInitialConfig( IGxContext context );
      void CloseConnections( );
   }

   public class GxContext : IGxContext, IGxSession
   {
      // The web session: one store for the process.
      static ConcurrentDictionary<string, string> session = new ConcurrentDictionary<string, string>();
      public int Gx_err { get; set; }
      public IGxSession GetSession( ) { return this; }
      public void Set( string key, string value ) { session[key] = value; }
      public string Get( string key ) { string value; return session.TryGetValue(key, out value) ? value : ""; }
      public void SetDefaultTheme( string theme ) { }
      public void SetSubmitInitialConfig( IGxContext context ) { }
      public void CloseConnections( ) { }
   }
}
namespace GeneXus.Procedure {
   public abstract class GXProcedure
   {
      public IGxContext context;
      public bool IsMain;
      public abstract void initialize( );
      public abstract void cleanup( );
      protected void exitApplication( ) { }

      public static WaitCallback PropagateCulture( WaitCallback callback )
      {
         CultureInfo culture = CultureInfo.CurrentCulture;
         return state => { CultureInfo.CurrentCulture = culture; callback(state); };
      }
   }
}
namespace GeneXus.Data.NTier {
   public class DataStoreUtil
   {
      public static void LoadDataStores( IGxContext context ) { }
   }
}
namespace GeneXus.Utils {
   public class GXUtil
   {
      public static void SaveToEventLog( string source, Exception e ) { Console.Error.WriteLine(source + ": " + e); }
   }

   public abstract class GxUserType
   {
      protected abstract object JSONObject { get; }
      public string ToJSonString( bool includeState, bool includeNonInitialized ) { return new JavaScriptSerializer().Serialize(JSONObject); }
   }

   public class GxRestService
   {
      protected IGxContext context = new GxContext();
      protected bool RunAsMain = true;
      protected bool ProcessHeaders( string name ) { return true; }
      protected void Cleanup( ) { }

      protected void WebException( Exception e )
      {
         GXUtil.SaveToEventLog("GxRestService", e);
         OutgoingWebResponseContext response = WebOperationContext.Current.OutgoingResponse;
         response.StatusCode = HttpStatusCode.InternalServerError;
         response.StatusDescription = e.Message;
      }
   }
}
