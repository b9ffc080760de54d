/*
 * Drives the main window's menus and start-up checks through Ui, so each test begins with the
 * settings written by Ui's setup and a freshly restored database. Results are read from three
 * places: the recorded captions and texts of answered message boxes, a new Settings1 instance that
 * reloads what was saved, and the state of the static JalvoVanConnection that every window shares.
 * A test that starts the program twice closes that connection itself, because it stays open
 * between starts.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WindowsFormsApplication1.Tests
{
    public class FileMenuTests
    {
        [Fact]
        public void StartChargesOneTrialUseAndConnectsUntilNoneAreLeft()
        {
            Ui.Run(() =>
            {
                Settings1 settings = new Settings1();
                // With 2 uses left, the first start reports 2 and saves 1, so the count shown is
                // the one before the charge. The second start then sees 1, reports it and no
                // longer connects.
                settings.RemainingUses = 2;
                settings.Save();

                Ui.Start();
                Assert.True(Ui.Said("This program is not registered"));
                Assert.True(Ui.Said("You have 2 uses remaining"));
                Assert.Equal(1, new Settings1().RemainingUses);
                Assert.Equal(ConnectionState.Open, EasyBusiness.JalvoVanConnection.State);

                // Without this, the shared connection would still be open from the first start,
                // and the Closed check after the second start would fail.
                EasyBusiness.JalvoVanConnection.Close();
                // Cleared so the checks below match only what the second start said.
                Ui.Messages.Clear();
                EasyBusiness main = Ui.Start();
                Assert.True(Ui.Said("You have 1 uses remaining"));
                Assert.True(Ui.Said("Unable to connect to MYOB Files until product is registered"));
                Assert.Equal(ConnectionState.Closed, EasyBusiness.JalvoVanConnection.State);

                // While unregistered, Connect is refused with a message and the connection stays
                // closed. The payments menu then asks for a reconnect instead of opening its
                // window.
                Ui.Click(main, "connectToolStripMenuItem");
                Assert.True(Ui.Said("Please Register: Please register program"));
                Assert.Equal(ConnectionState.Closed, EasyBusiness.JalvoVanConnection.State);
                Ui.Click(main, "easyPaymentsToolStripMenuItem");
                Assert.True(Ui.Said("Please reconnect to MYOB file"));
            });
        }

        [Fact]
        public void OptionsOpenAtStartUntilSavedAndReconnectThenUsesThem()
        {
            Ui.Run(() =>
            {
                Settings1 settings = new Settings1();
                // With both flags false, the start treats the connection as unconfigured and opens
                // Options instead of connecting.
                settings.ODBCWorking = false;
                settings.UseMYOBDSN = false;
                settings.Save();

                EasyBusiness main = Ui.Start();
                Assert.True(Ui.Said("Connection properties not set, opening options menu for file options"));
                Assert.Equal(ConnectionState.Closed, EasyBusiness.JalvoVanConnection.State);
                Options options = Ui.Open<Options>();
                Ui.Get<CheckBox>(options, "checkBoxUseDSN").Checked = true;
                Ui.Get<TextBox>(options, "textBoxDSNName").Text = "MYOB";
                Ui.Get<TextBox>(options, "textBoxUserName").Text = "Administrator";
                Ui.Get<TextBox>(options, "textBoxPassword").Text = "sécret";
                Ui.Get<TextBox>(options, "textBoxDDFilterString").Text = "NODD";
                Ui.Get<TextBox>(options, "textBoxOriginatorBSB").Text = "083-001";
                Ui.Click(options, "buttonSave");

                // A new Settings1 reloads what the save wrote. The password is stored changed and
                // Decrypt gives back the typed text, including its accented character.
                Settings1 saved = new Settings1();
                Assert.True(saved.ODBCWorking && saved.UseMYOBDSN);
                Assert.Equal(new[] { "MYOB", "NODD", "083-001" }, new[] { saved.MYOBDSNName, saved.DDFilterString, saved.OriginatorBSB });
                Assert.NotEqual("sécret", saved.Password);
                Assert.Equal("sécret", Encryption.Decrypt(saved.Password));
                Assert.Equal("Administrator", Ui.Get<TextBox>(new Options(), "textBoxUserName").Text);

                // A stored password that is not in encrypted form makes a new Options show a
                // message under its Options caption. The password box is left empty while the
                // other fields still load.
                saved.Password = "not encrypted";
                saved.Save();
                Ui.Messages.Clear();
                Options reopened = new Options();
                Assert.True(Ui.Said("Options: "));
                Assert.Equal(new[] { "", "083-001" }, new[] { Ui.Get<TextBox>(reopened, "textBoxPassword").Text, Ui.Get<TextBox>(reopened, "textBoxOriginatorBSB").Text });

                // Connect then uses the DSN settings saved above.
                Ui.Click(main, "connectToolStripMenuItem");
                Assert.True(Ui.Said("Reconnected to MYOB file"));
                Assert.Equal(ConnectionState.Open, EasyBusiness.JalvoVanConnection.State);
            });
        }

        [Fact]
        public void RegistrationReportsAnEmptyFieldAndTheCheckRefuses()
        {
            Ui.Run(() =>
            {
                // Setup leaves every int setting at 30 and this start charges one use, so the
                // label reads 29.
                EasyBusiness main = Ui.Start();
                Ui.Click(main, "registrationToolStripMenuItem");
                Registration registration = Ui.Open<Registration>();
                Assert.Equal("Not registered: 29 uses remaining", Ui.Get<Label>(registration, "labelStatus").Text);

                Ui.Get<TextBox>(registration, "textBoxCompanyName").Text = "Harbour Holdings";
                Ui.Get<TextBox>(registration, "textBoxSerialNumber").Text = "ED-1001";
                // With the registration number still empty, Register prompts for it.
                Ui.Click(registration, "buttonRegister");
                Assert.True(Ui.Said("Please enter the registration number"));

                // A number that fails the check is reported, and the saved Registered flag stays
                // false.
                Ui.Get<TextBox>(registration, "textBoxRegistrationNumber").Text = "1234-5678";
                Ui.Click(registration, "buttonRegister");
                Assert.True(Ui.Said("Registration details could not be verified"));
                Assert.False(new Settings1().Registered);
            });
        }

        [Fact]
        public void DisconnectReconnectAndExitAskFirst()
        {
            Ui.Run(() =>
            {
                EasyBusiness main = Ui.Start();
                Ui.Click(main, "disconnectToolStripMenuItem");
                Assert.True(Ui.Said("You are now disconnected from your MYOB datafile"));
                Assert.Equal(ConnectionState.Closed, EasyBusiness.JalvoVanConnection.State);

                Ui.Click(main, "connectToolStripMenuItem");
                Assert.Equal(ConnectionState.Open, EasyBusiness.JalvoVanConnection.State);

                // Answering No to the exit question leaves the window shown and the connection
                // open.
                Ui.Reply(DialogResult.No);
                Ui.Click(main, "exitToolStripMenuItem");
                Assert.True(Ui.Said("Do you want to exit the program?"));
                Assert.True(main.Visible);
                Assert.Equal(ConnectionState.Open, EasyBusiness.JalvoVanConnection.State);

                // Yes is queued for any question the close raises, and closing a form opened with
                // Show disposes it.
                Ui.Reply(DialogResult.Yes);
                main.Close();
                Assert.True(main.IsDisposed);
            });
        }

        [Fact]
        public void HelpOpensTheUserGuideBesideTheProgramAndTheAboutWindow()
        {
            // A script named xdg-open is put first on PATH so that opening the guide runs it. The
            // script writes its first argument into a file named after itself plus .txt.
            string bin = Path.Combine(Path.GetTempPath(), "opener" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(bin);
            File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\nprintf '%s' \"$1\" > \"$0.txt\"\n");
            Process.Start("chmod", "+x " + Path.Combine(bin, "xdg-open")).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            // The colon is the Unix PATH separator. The old value is restored in finally even when
            // the test fails.
            Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
            try
            {
                Ui.Run(() =>
                {
                    EasyBusiness main = Ui.Start();
                    Ui.Click(main, "accessUserGuideToolStripMenuItem");
                    string opened = Path.Combine(bin, "xdg-open.txt");
                    // Polls every 100 ms at most 50 times (about 5 seconds), because the opener
                    // runs as a separate process and writes its file some time after the click.
                    for (int wait = 0; wait < 50 && !File.Exists(opened); wait++) System.Threading.Thread.Sleep(100);
                    // The guide is passed as a full path in the executable's folder, and a real
                    // file by that name must sit beside the program's assembly.
                    Assert.Equal(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "AUEasyDebitsUserGuide.pdf"), File.ReadAllText(opened));
                    Assert.True(File.Exists(Path.Combine(Path.GetDirectoryName(typeof(EasyBusiness).Assembly.Location), "AUEasyDebitsUserGuide.pdf")));

                    Ui.Click(main, "aboutToolStripMenuItem");
                    Assert.Equal(Application.ProductName, Ui.Get<Label>(Ui.Open<About>(), "labelProduct").Text);
                });
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }
    }
}
