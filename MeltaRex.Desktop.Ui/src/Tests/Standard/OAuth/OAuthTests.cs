/*
 * An ignored end-to-end test that inserts a document, applies IoCloud e-form settings through
 * QuickTests and requests an OAuth token with fixed credentials. It then passes the access token
 * to IoCloudDocLinkMaker to build a link for that document. The token is requested after settings
 * setup and before link creation because the link maker takes the access token as a constructor
 * argument.
 */
using System;
using MeltaRex.Domain.IoErrorHandling.IoCloud;
using MeltaRex.Desktop.Ui.Context;
using NUnit.Framework;

namespace MeltaRex.Desktop.Ui.Tests.Standard.OAuth
{
   [TestFixture]
   internal class OAuthTests
   {
      [SetUp]
      public void SetUpTest()
      {
         QuickTests.SetupTest();
      }

      [TearDown]
      public void TearDownTest()
      {
         QuickTests.TearDownTest();
      }

      [Test]
      [Ignore("needs iocloud installed")]
      public void Test()
      {
         var testDoc = QuickTests.InsertDoc_WithCacheUpdateWait();

         QuickTests.SetupIoCloudEFormSettings();

         var oAuthGetter = new OAuthTokenGetter("tester@cloud.example", "PASSWORD_PLACEHOLDER");
         // Execute is called before GetToken, and success is judged by the token's Error field
         // being empty.
         oAuthGetter.Execute();

         OAuthToken Token = oAuthGetter.GetToken();
         Assert.IsTrue(string.IsNullOrEmpty(Token.Error));
         if (string.IsNullOrEmpty(Token.Error))
         {
            Console.WriteLine("Token issued is: {0}", Token.AccessToken);
            Console.WriteLine("Token Type: {0}", Token.TokenType);
         }
         else
         {
            Console.WriteLine("Error : {0}", Token.Error);
         }

         var sut = new IoCloudDocLinkMaker(DesktopContextBase.CurrentSession, testDoc, "link", string.Empty, false,
            true, Token.AccessToken);
         sut.Execute();

         // The URL is read but not asserted, so the test passes once the link maker executes
         // without throwing.
         var url = sut.GetUrl();
      }
   }
}
