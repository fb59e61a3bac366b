/*
 * Checks that a submitted login record ends up as JSON under the session key mz.login, and that
 * the REST endpoint stores one too but answers 500 for a null record.
 */
using System.Net;
using System.Threading;
using GeneXus.Application;
using GeneXus.Programs;
using Xunit;

public class SetSessaoWebTest
{
   /// <summary>
   /// A fresh context still sees what the programs wrote, because the stub keeps a single static
   /// session store.
   /// </summary>
   IGxSession session = new GxContext().GetSession();

   [Fact]
   public void SubmitSetsSession( )
   {
      SdtsdtSessao sdt = new SdtsdtSessao();
      sdt.gxTpr_Login = "bia";
      new setsessaoweb().executeSubmit(sdt);
      // Polls up to 100 times at 50 ms each, about five seconds, before the assert runs.
      for ( int i = 0; i < 100 && session.Get("mz.login") != "{\"Login\":\"bia\"}"; i++ )
      {
         Thread.Sleep(50);
      }
      Assert.Equal("{\"Login\":\"bia\"}", session.Get("mz.login"));
   }

   [Fact]
   public void RestSetsSessionOrAnswers500( )
   {
      string url = "http://localhost:8093/";
      Host.Start(url);
      WebClient client = new WebClient();
      client.Headers["Content-Type"] = "application/json";
      client.UploadString(url, "{\"sdtSessao\":{\"Login\":\"ana\"}}");
      Assert.Equal("{\"Login\":\"ana\"}", session.Get("mz.login"));
      client.Headers["Content-Type"] = "application/json";
      // A null record makes the call fail with HTTP 500.
      WebException e = Assert.Throws<WebException>(() => client.UploadString(url, "{\"sdtSessao\":null}"));
      Assert.Equal(HttpStatusCode.InternalServerError, ((HttpWebResponse)e.Response).StatusCode);
   }
}
