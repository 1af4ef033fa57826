/*
 * Checks that the licence code reports the program as not registered on each path tested: the
 * default check, a saved dongle mode, the DecrypterCLR calls made directly and a code typed into
 * RegistryForm.
 */
using System.IO;
using System.Windows.Forms;
using DecryptLibCLR;
using GARVIVEX.SoftwareRegistry.Decryption;
using Xunit;

namespace HydroNav.Tests
{
    /// <summary>The licence check (004) over the dongle-library stand-in (005): nothing registers.</summary>
    public class LicenceTests
    {
        static CheckItem ProgramItem()
        {
            // One check item shared by the tests; a SoftwareRegistryModule built from it reads any
            // saved decrypt settings.
            return new CheckItem { SoftwareID = SoftwareUniqueID.HydroSurvey6, SoftwareName = "HydroNav", WarnningDays = 30 };
        }

        [Fact]
        public void CheckAtStartSaysNotRegistered()
        {
            SoftwareRegistryModule module = new SoftwareRegistryModule(ProgramItem());
            RegistryResult result = module.GetSoftwareRegistryResult();
            Assert.False(result.IsValid);
            Assert.Equal("Project is not registered！", result.ErrorDescription.Trim());
        }

        [Fact]
        public void SavedDongleModeFindsNoDongleAndTheStandInRefuses()
        {
            SoftwareDecrypter saved = new SoftwareRegistryModule(ProgramItem()).SoftWareDecrypter;
            // Saving dongle mode writes the settings file and a new module picks the mode up from
            // it; the finally block deletes the file so later modules start from the default mode.
            saved.DecryptSetting.RegisterMode = RegisterModeEnum.DongleMode;
            Assert.True(saved.SaveDecryptSettings());
            try
            {
                SoftwareRegistryModule module = new SoftwareRegistryModule(ProgramItem());
                Assert.Equal(RegisterModeEnum.DongleMode, module.SoftWareDecrypter.DecryptSetting.RegisterMode);
                Assert.False(module.GetSoftwareRegistryResult().IsValid);
                // With no dongle found, the module has no request code.
                Assert.Equal("", module.SoftWareDecrypter.CheckItems.RequestCode);
            }
            finally
            {
                File.Delete(saved.DectyptSettingFilePath);
            }

            string req = "", date = "", error = "";
            byte[] reserved = null;
            // Called directly, decrypting, writing a code and initialising a dongle each return
            // false, and the initialisation fills error with a message.
            Assert.False(DecrypterCLR.Decrypt("ABCD-1234", ref req, ref date, ref reserved));
            Assert.False(DecrypterCLR.WriteRegCodeToDongle("ABCD-1234"));
            Assert.False(DecrypterCLR.InitDongleCard(ref error));
            Assert.NotEqual("", error);
        }

        [Fact]
        public void RegistryFormRejectsATypedCode()
        {
            using (RegistryForm form = new RegistryForm(new DecrypterFactory(ProgramItem())))
            {
                form.Show();
                Assert.Equal("Software registration", form.Text);
                // A typed code is rejected with the wrong-code message and leaves the registry
                // result invalid.
                form.Controls["textBoxRegistryCode"].Text = "ABCD-1234-EFGH";
                ((Button)form.Controls["buttonRegister"]).PerformClick();
                Assert.Equal("Wrong authorization code!", form.Controls["textBoxInformation"].Text.Trim());
                Assert.False(form.Softwaredecrypter.GetRegistryResult().IsValid);
                form.Close();
            }
        }
    }
}
