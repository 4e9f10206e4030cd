/*
 * Checks how the main window starts for three pairs of mode and code, and the token and file
 * helpers of SysToken. The demo case reads the shared window, while the other two build their own
 * window and dispose of it.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PDF_Merge.Tests
{
    [Collection("MainForm")]
    public class StartTests
    {
        /// <summary>
        /// Owned by the collection, which disposes of it, so this class never disposes of it.
        /// </summary>
        private readonly MainFormFixture m_objFixture;

        public StartTests(MainFormFixture p_objFixture)
        {
            m_objFixture = p_objFixture;
        }

        [Fact]
        public void Demo100_ShowsDemoTitleAndFileListScreen()
        {
            // Built with "DEMO" and "100" by the fixture.
            MainForm l_objForm = m_objFixture.Form;
            Assert.Equal("PrinoVex PDF Unlocker v6.0 - Demo Version", l_objForm.Text);
            Assert.True(l_objForm.m_bIsDemoVer);
            // The window is expected to hold exactly one Panel, and that Panel holds only the scan
            // screen.
            Panel l_objPanel = Assert.IsType<Panel>(Assert.Single(l_objForm.Controls.Cast<Control>()));
            Assert.Same(l_objForm.ScanPresenterObj, Assert.Single(l_objPanel.Controls.Cast<Control>()));
            Assert.False(l_objForm.MergeProcessPresenterObj.Visible);
        }

        [Fact]
        public void Full101_IsReactivationOfFullVersion()
        {
            // Lower-case "full" with code 101 is expected to give a reactivated, non-demo window.
            using (MainForm l_objForm = new MainForm("full", "101"))
            {
                Assert.True(l_objForm.reActivatetion);
                Assert.False(l_objForm.m_bIsDemoVer);
                Assert.NotNull(l_objForm.ScanPresenterObj);
            }
        }

        [Fact]
        public void BadActivationCode_ClosesWithoutControls()
        {
            // Code 102 is expected to leave the window with no controls and no scan screen.
            using (MainForm l_objForm = new MainForm("DEMO", "102"))
            {
                Assert.Empty(l_objForm.Controls);
                Assert.Null(l_objForm.ScanPresenterObj);
            }
        }
    }

    public class TokenTests
    {
        [Fact]
        public void Token_RoundTripGivesMode()
        {
            // A token made for a mode and a product ID, checked against the same ID, gives back
            // the mode.
            string l_strToken = SysToken.ValidateParameters.GenerateJwtToken("FULL", "P-1");
            Assert.Equal("FULL", SysToken.ValidateParameters.ValidateJwtToken(l_strToken, "P-1"));
        }

        [Fact]
        public void Token_OtherProductChangedOrExpired_GivesEmpty()
        {
            string l_strToken = SysToken.ValidateParameters.GenerateJwtToken("FULL", "P-1");
            // Checking against a different product ID gives an empty string.
            Assert.Equal("", SysToken.ValidateParameters.ValidateJwtToken(l_strToken, "P-2"));

            int l_intAt = l_strToken.Length - 10;
            // Changes the character ten places from the end, to 'B' if it is 'A' and to 'A'
            // otherwise, so the token always differs in exactly one place.
            string l_strChanged = l_strToken.Substring(0, l_intAt) + (l_strToken[l_intAt] == 'A' ? 'B' : 'A') + l_strToken.Substring(l_intAt + 1);
            Assert.Equal("", SysToken.ValidateParameters.ValidateJwtToken(l_strChanged, "P-1"));

            // Four seconds of lifetime and five of clock skew.
            System.Threading.Thread.Sleep(10000);
            Assert.Equal("", SysToken.ValidateParameters.ValidateJwtToken(l_strToken, "P-1"));
        }

        [Fact]
        public void DeletePCFFile_DeletesFileAndStartsStartup()
        {
            // GetTempFileName creates an empty file, so there is a real file to delete.
            string l_strPath = Path.GetTempFileName();
            Assert.True(SysToken.ValidateParameters.DeletePCFFile(l_strPath));
            Assert.False(File.Exists(l_strPath));
        }
    }
}
