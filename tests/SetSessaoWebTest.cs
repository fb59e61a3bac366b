using System.Threading;
using GeneXus.Application;
using GeneXus.Programs;
using Xunit;

public class SetSessaoWebTest
{
   IGxSession session = new GxContext().GetSession();

   [Fact]
   public void SubmitSetsSession( )
   {
      SdtsdtSessao sdt = new SdtsdtSessao();
      sdt.gxTpr_Login = "bia";
      new setsessaoweb().executeSubmit(sdt);
      for ( int i = 0; i < 100 && session.Get("mz.login") != "{\"Login\":\"bia\"}"; i++ )
      {
         Thread.Sleep(50);
      }
      Assert.Equal("{\"Login\":\"bia\"}", session.Get("mz.login"));
   }
}
