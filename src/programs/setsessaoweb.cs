/*
 * Stores a session object as JSON in the web session under the key "mz.login", either through a
 * direct call or through a REST POST endpoint. The procedure class fetches the session in
 * initialize and writes the serialized object in executePrivate. It then runs cleanup, which
 * closes connections only when the instance runs as main. The REST class unwraps the request body,
 * runs the procedure on the request's context, and passes any exception to its handler.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.ServiceModel.Activation;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Data.NTier;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class setsessaoweb : GXProcedure
   {
      public setsessaoweb( )
      {
         // This constructor builds its own context, so the instance counts as main and owns the
         // connections that cleanup closes.
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("WorkWithPlusTheme");
      }

      /// <summary>
      /// The instance shares the caller's context, and IsMain false keeps cleanup from closing the
      /// caller's connections.
      /// </summary>
      public setsessaoweb( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( SdtsdtSessao aP0_sdtSessao )
      {
         this.AV8sdtSessao = aP0_sdtSessao;
         initialize();
         executePrivate();
      }

      /// <summary>
      /// The work runs on a thread pool thread using a new instance whose context takes the
      /// caller's submit configuration, and initialize runs before the item is queued.
      /// </summary>
      public void executeSubmit( SdtsdtSessao aP0_sdtSessao )
      {
         setsessaoweb objsetsessaoweb;
         objsetsessaoweb = new setsessaoweb();
         objsetsessaoweb.AV8sdtSessao = aP0_sdtSessao;
         objsetsessaoweb.context.SetSubmitInitialConfig(context);
         objsetsessaoweb.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objsetsessaoweb);
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((setsessaoweb)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("WebDes", e);
            // The exception is logged and then rethrown, so it is not swallowed.
            throw;
         }
      }

      void executePrivate( )
      {
         // This needs initialize to have set AV9WebSession first, and each call replaces the value
         // stored under the key.
         AV9WebSession.Set("mz.login", AV8sdtSessao.ToJSonString(false, true));
         cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      protected void CloseOpenCursors( )
      {
      }

      public override void initialize( )
      {
         AV9WebSession = context.GetSession();
         context.Gx_err = 0;
      }

      private IGxSession AV9WebSession ;
      private SdtsdtSessao AV8sdtSessao ;
   }

   [ServiceContract(Namespace = "GeneXus.Programs.setsessaoweb_services")]
   [AspNetCompatibilityRequirementsAttribute(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
   [ServiceBehavior(ConcurrencyMode = ConcurrencyMode.Multiple)]
   public class setsessaoweb_services : GxRestService
   {
      [OperationContract]
      [WebInvoke(Method = "POST" ,
         BodyStyle = WebMessageBodyStyle.Wrapped,
         ResponseFormat = WebMessageFormat.Json,
         UriTemplate = "/")]
      public void execute( SdtsdtSessao_RESTInterface sdtSessao )
      {
         try
         {
            // When header processing fails, the method returns without running the procedure.
            if ( ! ProcessHeaders("setsessaoweb") )
            {
               return  ;
            }
            setsessaoweb worker = new setsessaoweb(context) ;
            // RunAsMain decides whether the worker's cleanup closes the shared context's
            // connections.
            worker.IsMain = RunAsMain ;
            SdtsdtSessao gxsdt_sdtSessao = sdtSessao.sdt;
            worker.execute(gxsdt_sdtSessao);
            worker.cleanup( );
         }
         catch ( Exception e )
         {
            WebException(e) ;
         }
         finally
         {
            Cleanup();
         }
      }

   }

}
