/*
 * Hosts the application's MDI main window: its menu opens child forms that work on a shared ODBC
 * connection to the accounting data file, plus an OLE DB connection to a local Banks.mdb database.
 * The constructor builds the menu, checks registration and trial uses in the user settings, and
 * then calls ProgramConnect. ProgramConnect opens the static JalvoVanConnection from a DSN or from
 * a driver string built out of the settings, and falls back to the Options window when settings
 * are missing or the ODBC open fails. Most menu handlers first check that the connection is open
 * and then pass it to a new child form. Disconnect, reconnect and closing act on that same static
 * connection, so every window sees the state they leave it in.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Data.OleDb;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// The main MDI container form. The static fields below are shared with every window that
    /// receives the connections or reads the flags.
    /// </summary>
    public class EasyBusiness : Form
    {

        /// <summary>
        /// The single ODBC connection to the accounting data file, shared by every child form this
        /// class creates. ProgramConnect replaces its ConnectionString and opens it; disconnect,
        /// reconnect and closing close and dispose the same object.
        /// </summary>
        public static OdbcConnection JalvoVanConnection = new OdbcConnection();

        /// <summary>
        /// The OLE DB connection to Banks.mdb, handed unopened to the bank, contract and rollback
        /// windows. loadDatabase opens it only if it is not already open, and
        /// bankDetailsReportToolStripMenuItem_Click reads through it.
        /// </summary>
        public static OleDbConnection cn = new OleDbConnection();

        /// <summary>
        /// Guard for generateDirectDebitsToolStripMenuItem_Click: when true, a second EasyDebits
        /// window is refused. This file only ever sets it to true.
        /// </summary>
        public static bool EasyDebitsOpen = false;

        /// <summary>
        /// Guard for recordPaymentsToolStripMenuItem1_Click: when true, a second EasyPay window is
        /// refused. It is set to true in that handler and in easyPaymentsToolStripMenuItem_Click,
        /// and this file never sets it back.
        /// </summary>
        public static bool EasyPayOpen = false;

        /// <summary>
        /// Guard for aCustomersToDDListToolStripMenuItem_Click_1 against opening a second
        /// AddMYOBBUsers window. This file only ever sets it to true.
        /// </summary>
        public static bool EasyAddCustomersOpen = false;

        //true if program is allowed to connect to program files
        public static bool connectable = false;

        /// <summary>
        /// Set by ProgramConnect only on the two driver branches, so it keeps its previous value,
        /// or null, after a DSN connect. The string it holds contains the decrypted user name and
        /// password.
        /// </summary>
        public static string stringsettings;
        //holds connection string for datafile

        private IContainer components = null;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem optionsToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem paymentToolStripMenuItem;
        private ToolStripMenuItem easyPaymentsToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStripMenuItem connectToolStripMenuItem;
        private ToolStripMenuItem disconnectToolStripMenuItem;
        private ToolStripMenuItem registrationToolStripMenuItem;
        private ToolStripMenuItem customerBankToolStripMenuItem;
        private ToolStripMenuItem bankDetailsToolStripMenuItem;
        private ToolStripMenuItem paymentsToolStripMenuItem;
        private ToolStripMenuItem recordPaymentsToolStripMenuItem;
        private ToolStripMenuItem addUsersToolStripMenuItem;
        private ToolStripMenuItem accessUserGuideToolStripMenuItem;
        private ToolStripMenuItem mainTainContractsToolStripMenuItem;
        private ToolStripMenuItem runBatchToolStripMenuItem;
        private ToolStripMenuItem removeCustomersFromDDListToolStripMenuItem;
        private ToolStripMenuItem printCustomersOnDDListToolStripMenuItem;

        /// <summary>
        /// Standard designer dispose: it releases the component container only on an explicit
        /// dispose, then lets Form release the menu and the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds five top-level menus: File, Direct Debits, Payments, Maintenance and Help. Their
        /// items are wired to the handlers below. MainTainContracts, Run Batch and Manage Bank
        /// Details are created with Visible false, so users cannot reach their handlers unless they
        /// are made visible. IsMdiContainer is true, which is what lets the handlers set MdiParent
        /// = this on child windows.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip1 = new MenuStrip();
            this.fileToolStripMenuItem = new ToolStripMenuItem();
            this.optionsToolStripMenuItem = new ToolStripMenuItem();
            this.registrationToolStripMenuItem = new ToolStripMenuItem();
            this.connectToolStripMenuItem = new ToolStripMenuItem();
            this.disconnectToolStripMenuItem = new ToolStripMenuItem();
            this.exitToolStripMenuItem = new ToolStripMenuItem();
            this.paymentToolStripMenuItem = new ToolStripMenuItem();
            this.easyPaymentsToolStripMenuItem = new ToolStripMenuItem();
            this.mainTainContractsToolStripMenuItem = new ToolStripMenuItem();
            this.runBatchToolStripMenuItem = new ToolStripMenuItem();
            this.paymentsToolStripMenuItem = new ToolStripMenuItem();
            this.recordPaymentsToolStripMenuItem = new ToolStripMenuItem();
            this.customerBankToolStripMenuItem = new ToolStripMenuItem();
            this.bankDetailsToolStripMenuItem = new ToolStripMenuItem();
            this.addUsersToolStripMenuItem = new ToolStripMenuItem();
            this.removeCustomersFromDDListToolStripMenuItem = new ToolStripMenuItem();
            this.helpToolStripMenuItem = new ToolStripMenuItem();
            this.accessUserGuideToolStripMenuItem = new ToolStripMenuItem();
            this.aboutToolStripMenuItem = new ToolStripMenuItem();
            this.printCustomersOnDDListToolStripMenuItem = new ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = Color.White;
            this.menuStrip1.Font = new Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.paymentToolStripMenuItem,
            this.paymentsToolStripMenuItem,
            this.customerBankToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new Size(1124, 27);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.optionsToolStripMenuItem,
            this.registrationToolStripMenuItem,
            this.connectToolStripMenuItem,
            this.disconnectToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Font = new Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new Size(44, 23);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new Size(190, 24);
            this.optionsToolStripMenuItem.Text = "Options";
            this.optionsToolStripMenuItem.Click += new EventHandler(this.optionsToolStripMenuItem_Click);
            // 
            // registrationToolStripMenuItem
            // 
            this.registrationToolStripMenuItem.Name = "registrationToolStripMenuItem";
            this.registrationToolStripMenuItem.Size = new Size(190, 24);
            this.registrationToolStripMenuItem.Text = "Registration";
            this.registrationToolStripMenuItem.Click += new EventHandler(this.registrationToolStripMenuItem_Click);
            // 
            // connectToolStripMenuItem
            // 
            this.connectToolStripMenuItem.Name = "connectToolStripMenuItem";
            this.connectToolStripMenuItem.Size = new Size(190, 24);
            this.connectToolStripMenuItem.Text = "Reconnect to File";
            this.connectToolStripMenuItem.Click += new EventHandler(this.connectToolStripMenuItem_Click);
            // 
            // disconnectToolStripMenuItem
            // 
            this.disconnectToolStripMenuItem.Name = "disconnectToolStripMenuItem";
            this.disconnectToolStripMenuItem.Size = new Size(190, 24);
            this.disconnectToolStripMenuItem.Text = "Disconnect File";
            this.disconnectToolStripMenuItem.Click += new EventHandler(this.disconnectToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new Size(190, 24);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // paymentToolStripMenuItem
            // 
            this.paymentToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.easyPaymentsToolStripMenuItem,
            this.mainTainContractsToolStripMenuItem,
            this.runBatchToolStripMenuItem});
            this.paymentToolStripMenuItem.Font = new Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.paymentToolStripMenuItem.Name = "paymentToolStripMenuItem";
            this.paymentToolStripMenuItem.Size = new Size(106, 23);
            this.paymentToolStripMenuItem.Text = "Direct Debits";
            // 
            // easyPaymentsToolStripMenuItem
            // 
            this.easyPaymentsToolStripMenuItem.Name = "easyPaymentsToolStripMenuItem";
            this.easyPaymentsToolStripMenuItem.Size = new Size(227, 24);
            this.easyPaymentsToolStripMenuItem.Text = "Generate Direct Debits";
            this.easyPaymentsToolStripMenuItem.Click += new EventHandler(this.easyPaymentsToolStripMenuItem_Click);
            // 
            // mainTainContractsToolStripMenuItem
            // 
            this.mainTainContractsToolStripMenuItem.Name = "mainTainContractsToolStripMenuItem";
            this.mainTainContractsToolStripMenuItem.Size = new Size(227, 24);
            this.mainTainContractsToolStripMenuItem.Text = "MainTainContracts";
            this.mainTainContractsToolStripMenuItem.Visible = false;
            this.mainTainContractsToolStripMenuItem.Click += new EventHandler(this.mainTainContractsToolStripMenuItem_Click);
            // 
            // runBatchToolStripMenuItem
            // 
            this.runBatchToolStripMenuItem.Name = "runBatchToolStripMenuItem";
            this.runBatchToolStripMenuItem.Size = new Size(227, 24);
            this.runBatchToolStripMenuItem.Text = "Run Batch";
            this.runBatchToolStripMenuItem.Visible = false;
            this.runBatchToolStripMenuItem.Click += new EventHandler(this.runBatchToolStripMenuItem_Click);
            // 
            // paymentsToolStripMenuItem
            // 
            this.paymentsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.recordPaymentsToolStripMenuItem});
            this.paymentsToolStripMenuItem.Font = new Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.paymentsToolStripMenuItem.Name = "paymentsToolStripMenuItem";
            this.paymentsToolStripMenuItem.Size = new Size(84, 23);
            this.paymentsToolStripMenuItem.Text = "Payments";
            // 
            // recordPaymentsToolStripMenuItem
            // 
            this.recordPaymentsToolStripMenuItem.Name = "recordPaymentsToolStripMenuItem";
            this.recordPaymentsToolStripMenuItem.Size = new Size(190, 24);
            this.recordPaymentsToolStripMenuItem.Text = "Record Payments";
            this.recordPaymentsToolStripMenuItem.Click += new EventHandler(this.recordPaymentsToolStripMenuItem_Click);
            // 
            // customerBankToolStripMenuItem
            // 
            this.customerBankToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.bankDetailsToolStripMenuItem,
            this.addUsersToolStripMenuItem,
            this.removeCustomersFromDDListToolStripMenuItem,
            this.printCustomersOnDDListToolStripMenuItem});
            this.customerBankToolStripMenuItem.Font = new Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.customerBankToolStripMenuItem.Name = "customerBankToolStripMenuItem";
            this.customerBankToolStripMenuItem.Size = new Size(106, 23);
            this.customerBankToolStripMenuItem.Text = "Maintenance";
            // 
            // bankDetailsToolStripMenuItem
            // 
            this.bankDetailsToolStripMenuItem.Name = "bankDetailsToolStripMenuItem";
            this.bankDetailsToolStripMenuItem.Size = new Size(290, 24);
            this.bankDetailsToolStripMenuItem.Text = "Manage Bank Details";
            this.bankDetailsToolStripMenuItem.Visible = false;
            this.bankDetailsToolStripMenuItem.Click += new EventHandler(this.bankDetailsToolStripMenuItem_Click);
            // 
            // addUsersToolStripMenuItem
            // 
            this.addUsersToolStripMenuItem.Name = "addUsersToolStripMenuItem";
            this.addUsersToolStripMenuItem.Size = new Size(290, 24);
            this.addUsersToolStripMenuItem.Text = "Add Customers to DD List";
            this.addUsersToolStripMenuItem.Click += new EventHandler(this.addUsersToolStripMenuItem_Click);
            // 
            // removeCustomersFromDDListToolStripMenuItem
            // 
            this.removeCustomersFromDDListToolStripMenuItem.Name = "removeCustomersFromDDListToolStripMenuItem";
            this.removeCustomersFromDDListToolStripMenuItem.Size = new Size(290, 24);
            this.removeCustomersFromDDListToolStripMenuItem.Text = "Remove Customers From DD List";
            this.removeCustomersFromDDListToolStripMenuItem.Click += new EventHandler(this.removeCustomersFromDDListToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.accessUserGuideToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Font = new Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new Size(51, 23);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // accessUserGuideToolStripMenuItem
            // 
            this.accessUserGuideToolStripMenuItem.Name = "accessUserGuideToolStripMenuItem";
            this.accessUserGuideToolStripMenuItem.Size = new Size(199, 24);
            this.accessUserGuideToolStripMenuItem.Text = "Access User Guide";
            this.accessUserGuideToolStripMenuItem.Click += new EventHandler(this.accessUserGuideToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new Size(199, 24);
            this.aboutToolStripMenuItem.Text = "About EasyDebits";
            this.aboutToolStripMenuItem.Click += new EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // printCustomersOnDDListToolStripMenuItem
            // 
            this.printCustomersOnDDListToolStripMenuItem.Name = "printCustomersOnDDListToolStripMenuItem";
            this.printCustomersOnDDListToolStripMenuItem.Size = new Size(290, 24);
            this.printCustomersOnDDListToolStripMenuItem.Text = "Print Customers on DD List";
            this.printCustomersOnDDListToolStripMenuItem.Click += new EventHandler(this.printCustomersOnDDListToolStripMenuItem_Click);
            // 
            // EasyBusiness
            // 
            this.AutoScaleDimensions = new SizeF(6F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(((int)(((byte)(164)))), ((int)(((byte)(196)))), ((int)(((byte)(234)))));
            this.ClientSize = new Size(1124, 713);
            this.Controls.Add(this.menuStrip1);
            this.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "EasyBusiness";
            this.Text = "EasyBusiness";
            this.FormClosing += new FormClosingEventHandler(this.EasyBusiness_FormClosing);
            this.Load += new EventHandler(this.EasyBusiness_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

       
        /// <summary>
        /// Startup sequence: build the UI, maximise, migrate settings if needed, apply the
        /// registration and trial rules, then connect. Any exception from these steps is shown
        /// under the caption "Window load" and the form still opens.
        /// </summary>
        public EasyBusiness()
        {
            try
            {
                // This must run first, because the later steps can open MDI children such as
                // Options, which need this form to already be an MDI container.
                InitializeComponent();
                // Maximised so the MDI children have the whole screen area to work in.
                this.WindowState = FormWindowState.Maximized;
                // Each new Settings1 instance reads the same persisted user settings, so values
                // saved here are what later handlers read through their own instances.
                Settings1 userSettings = new Settings1();

                 // When UpgradeRequired is true, Upgrade is called, and the flag is then cleared
                 // and saved so that later launches skip this step.
                 if (userSettings.UpgradeRequired)
                 {
                     userSettings.Upgrade();
                     userSettings.UpgradeRequired = false;
                     userSettings.Save();
                 }

                 // check holds the use count from before this launch's decrement, clamped at 0,
                 // and only feeds the message. For example, RemainingUses 3 gives check 3, stores
                 // 2 and still connects. RemainingUses 1 gives check 1, stores 0 and then refuses
                 // to connect. A negative count shows 0.
                 int check = 0;
                 if (userSettings.RemainingUses <= 0)
                 {
                     check = 0;
                 }
                 else check = userSettings.RemainingUses;


                 // Unregistered installs spend one trial use on every launch, and they connect
                 // only while the stored count is still above zero after that decrement.
                 if (!userSettings.Registered)
                 {
                     MessageBox.Show("This program is not registered, to register program go to File > Register", "Please Register");

                     // The count is saved at once, so the decrement sticks even if the app is
                     // closed straight after this message.
                     userSettings.RemainingUses = userSettings.RemainingUses - 1;
                     userSettings.Save();


                     // The message shows check, which is the value from before this decrement.
                     MessageBox.Show(string.Format("You have {0} uses remaining", check.ToString()), "Please Register");


                     // The count is tested after the decrement, so the launch that brings it to 0
                     // does not connect. The reconnect handlers use the matching rule
                     // RemainingUses < 1.
                     if (userSettings.RemainingUses > 0)
                     {
                         //Connect to MYOB
                         ProgramConnect();
                         // connectable records that registration or the trial allows a connection,
                         // not that the connection opened. ProgramConnect catches its own
                         // failures, so this line runs either way.
                         connectable = true;
                     }
                     else
                     {
                         MessageBox.Show("Unable to connect to MYOB Files until product is registered", "Please Register");
                     }
                     
                 }
                 else
                 {
                     // Registered copies connect without touching RemainingUses.
                     ProgramConnect();
                     connectable = true;
                 }
            }
            catch (Exception e)
            {
                // This catch also covers failures in settings upgrade or save, which leaves
                // connectable false if they happen before the connect call.
                MessageBox.Show(e.Message, "Window load");
            }
        }

        /// <summary>
        /// Opens JalvoVanConnection in one of three ways: a named DSN, the MYOAU1001 driver, or the
        /// MYOAU0901 driver. If the ODBCWorking setting is false, it opens Options instead of
        /// connecting. An ODBC failure also opens Options so the user can correct the file
        /// settings.
        /// </summary>
        private void ProgramConnect()
        {
            // A fresh settings instance is read on each call, so changes saved from the Options
            // window take effect on the next reconnect.
            Settings1 userSettings = new Settings1();

            try
            {
                // When ODBCWorking is false, no connection is tried at all: Options opens as an
                // MDI child, and JalvoVanConnection stays in whatever state it had.
                if (!userSettings.ODBCWorking)
                {
                    MessageBox.Show("Connection properties not set, opening options menu for file options", "Unable to connect");

                    Options optionsWindow = new Options();

                    optionsWindow.MdiParent = this;

                    optionsWindow.Show();
                }
                else
                {
                    // Branches in order of priority: DSN first, then ODBCv10 picks the MYOAU1001
                    // driver, and otherwise MYOAU0901. Apart from the driver name, the two driver
                    // strings are identical.
                    if (userSettings.UseMYOBDSN)
                    {
                        // The DSN form sends only the DSN name. Credentials, the data file and the
                        // executable path must all come from the DSN definition itself.
                        JalvoVanConnection.ConnectionString = "DSN=" + userSettings.MYOBDSNName + ";";
                        JalvoVanConnection.Open();
                    }
                    else if (userSettings.ODBCv10)
                    {


                            // Built as semicolon-separated key=value pairs. The stored user name
                            // and password are passed through Encryption.Decrypt first, while
                            // Datafile and Executable are placed in the string as stored.
                            // DRIVER_NOPROMPT means the driver will not show a dialog when values
                            // are missing, so the open fails instead.
                            stringsettings =    "Driver={MYOAU1001}; " +
                                                "DATABASE=" + userSettings.Datafile + "; " +
                                                "TYPE=MYOB; " +
                                                "UID=" + Encryption.Decrypt(userSettings.UserName) + "; " +
                                                "PWD=" + Encryption.Decrypt(userSettings.Password) + "; " +
                                                "KEY=YOUR_MYOB_ODBC_KEY; " +
                                                "ACCESS_TYPE=READ_WRITE; " +
                                                "HOST_EXE_PATH=" + userSettings.Executable + "; " +
                                                "NETWORK_PROTOCOL=TCPIP; " +
                                                "DRIVER_COMPLETION=DRIVER_NOPROMPT; " +
                                                "SQL_LOGIN_TIMEOUT=60; " +
                                                "SUPPRESS_WARNINGS=TRUE;  ";

                            // Setting ConnectionString is only allowed while the connection is
                            // closed, which is why the reconnect handlers close it before calling
                            // this method.
                            JalvoVanConnection.ConnectionString = stringsettings;
                            JalvoVanConnection.Open();

                    

                    }
                    else
                    {
                        // Same key layout as the MYOAU1001 string, used when neither UseMYOBDSN
                        // nor ODBCv10 is set.
                        stringsettings =    "Driver={MYOAU0901}; " +
                                            "DATABASE=" + userSettings.Datafile + "; " +
                                            "TYPE=MYOB; " +
                                            "UID=" + Encryption.Decrypt(userSettings.UserName) + "; " +
                                            "PWD=" + Encryption.Decrypt(userSettings.Password) + "; " +
                                            "KEY=YOUR_MYOB_ODBC_KEY; " +
                                            "ACCESS_TYPE=READ_WRITE; " +
                                            "HOST_EXE_PATH=" + userSettings.Executable + "; " +
                                            "NETWORK_PROTOCOL=TCPIP; " +
                                            "DRIVER_COMPLETION=DRIVER_NOPROMPT; " +
                                            "SQL_LOGIN_TIMEOUT=60; " +
                                            "SUPPRESS_WARNINGS=TRUE;  ";

                        JalvoVanConnection.ConnectionString = stringsettings;
                        JalvoVanConnection.Open();
                    }

                }
            }
            catch (OdbcException e)
            {
                // An ODBC error is taken to mean the file settings are wrong, so after the two
                // messages the user is taken straight to Options.
                MessageBox.Show(e.Message, "ProgrammConnect1");
                MessageBox.Show("Please check file options");


                // Options opens as an MDI child, so it lives inside this form.
                Options optionsWindow = new Options();

                optionsWindow.MdiParent = this;

                optionsWindow.Show();
            }
            catch (Exception e)
            {
                // Other failures, such as a decrypt error or Open on a connection that is already
                // open, are only reported and do not open Options.
                MessageBox.Show(e.Message, "ProgramConnect2");
            }
        }

        //open easybusiness
        private void EasyBusiness_Load(object sender, EventArgs e)
        {
            

        }

        //open payment form
        private void easyPaymentsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens an EasyDebits window only over an open connection; otherwise the user is told
            // to reconnect.
            try
            {
                // Testing State here stops child forms from receiving a closed connection after
                // Disconnect or after a failed connect.
                if (JalvoVanConnection.State == System.Data.ConnectionState.Open)
                {
                    EasyDebits easyPaymentsWindow = new EasyDebits(JalvoVanConnection);

                    easyPaymentsWindow.MdiParent = this;

                    easyPaymentsWindow.Show();

                    // This sets EasyPayOpen, the flag checked by
                    // recordPaymentsToolStripMenuItem1_Click.
                    EasyPayOpen = true;
                }
                else
                {
                    MessageBox.Show("Please reconnect to MYOB file\n" +
                                    "Go to File>>Reconnect to establish connection", "Please Reconnect");
                }
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, "EasyPaymentsOpen");
            }
        }

        //open options window
        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // A new Options window is made on every click, so several can be open at once.
                Options optionsWindow = new Options();

                optionsWindow.MdiParent = this;

                optionsWindow.Show();
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, "OptionsOpen");
            }
            
        }


        //When form closing check if user really wants to exit
        private void EasyBusiness_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Any close, including the Exit menu item, passes through this confirmation.
                DialogResult result = MessageBox.Show("Do you want to exit the program?", "Program Closing", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (result == DialogResult.No)
                {
                    // Cancelling keeps the form and the connection exactly as they were.
                    e.Cancel = true;
                }
                else
                {
                    // The connection is closed and disposed only after the user confirms. An
                    // exception here is shown, and the close goes ahead because Cancel keeps its
                    // default value of false.
                    JalvoVanConnection.Close();
                    JalvoVanConnection.Dispose();
                    e.Cancel = false;
                }
            }
            catch (Exception e1) { MessageBox.Show(e1.Message, "Form Closing"); }
        }

        //exit program
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Close raises FormClosing, which asks for confirmation and closes the connection
                // only when the user confirms.
                this.Close();
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, "Exit");
            }
        }

        //open easy statement
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens EasyStatement over the shared connection without checking its state first.
                EasyStatement statementWindow = new EasyStatement(JalvoVanConnection);

                statementWindow.MdiParent = this;

                statementWindow.Show();
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, "EasyStatement");
            }
        }

        /// <summary>
        /// Same as button1_Click: opens an EasyStatement child over the shared connection, with
        /// only the error caption different.
        /// </summary>
        private void generateStatementToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {

                EasyStatement statementWindow = new EasyStatement(JalvoVanConnection);

                statementWindow.MdiParent = this;

                statementWindow.Show();
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, "GenerateStatement");
            }
        }

        /// <summary>
        /// Closes and disposes the shared connection. Handlers that check State then ask the user
        /// to reconnect, and windows that are already open keep the same, now closed, connection
        /// object.
        /// </summary>
        private void disconnectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                JalvoVanConnection.Close();
                JalvoVanConnection.Dispose();

                MessageBox.Show("You are now disconnected from your MYOB datafile");
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, "Disconnect");
            }

        }

        /// <summary>
        /// Reconnect: closes the connection first so that ProgramConnect can set a new
        /// ConnectionString, then applies the registration gate and tries to connect again.
        /// </summary>
        private void connectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Closing a connection that is already closed is allowed in ADO.NET, so this works
                // after Disconnect too.
                JalvoVanConnection.Close();
                JalvoVanConnection.Dispose();

                Settings1 userSettings = new Settings1();

                try
                {
                    // Unregistered copies with 0 or fewer uses are refused here. Unlike startup,
                    // reconnecting does not spend a use.
                    if (!userSettings.Registered && userSettings.RemainingUses < 1)
                    {
                        MessageBox.Show("Please register program", "Please Register");

                    }
                    else
                        ProgramConnect();
                }
                catch (Exception e1)
                {
                    MessageBox.Show(e1.Message);
                }
                finally
                {
                    // The success message appears only if ProgramConnect really left the
                    // connection open. Failures have already shown their own messages inside
                    // ProgramConnect.
                    if (JalvoVanConnection.State == ConnectionState.Open) MessageBox.Show("Reconnected to MYOB file", "Reconnected");
                }
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, "Connect");
            }
        }

        /// <summary>
        /// Opens the About window as an MDI child.
        /// </summary>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                About AboutWindow = new About();

                AboutWindow.MdiParent = this;

                AboutWindow.Show();
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, "About");
            }
        }

        /// <summary>
        /// Opens the Registration window as an MDI child. Registration state is read again from
        /// settings at the next reconnect or launch.
        /// </summary>
        private void registrationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Registration regWindow = new Registration();

                regWindow.MdiParent = this;

                regWindow.Show();
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, "Registration");
            }
        }

        /// <summary>
        /// Passes both the ODBC connection and the OLE DB connection, without checking either one's
        /// state.
        /// </summary>
        private void bankDetailsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                BankDetails detailsWindow = new BankDetails(JalvoVanConnection, cn);

                detailsWindow.MdiParent = this;

                detailsWindow.Show();
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, "Bank Details");
            }
        }

        /// <summary>
        /// Opens an EasyPay window over an open connection. Unlike
        /// recordPaymentsToolStripMenuItem1_Click, it checks neither connectable nor EasyPayOpen.
        /// </summary>
        private void recordPaymentsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (JalvoVanConnection.State == System.Data.ConnectionState.Open)
                {
                    
                        EasyPay paymentWindow = new EasyPay(JalvoVanConnection, null);

                        paymentWindow.MdiParent = this;

                        paymentWindow.Show();
                    
                }
                else
                {
                    MessageBox.Show("Please reconnect to MYOB file\n" +
                                    "Go to File>>Reconnect to establish connection", "Please Reconnect");
                }
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, "Record Payments");
            }
        }

        /// <summary>
        /// Opens AddMYOBBUsers over an open connection, without the connectable and already-open
        /// guards used in aCustomersToDDListToolStripMenuItem_Click_1.
        /// </summary>
        private void addUsersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (JalvoVanConnection.State == System.Data.ConnectionState.Open)
                {
                    AddMYOBBUsers addWindow = new AddMYOBBUsers(JalvoVanConnection);

                    addWindow.MdiParent = this;

                    addWindow.Show();
                
                }
                else
                {
                    MessageBox.Show("Please reconnect to MYOB file\n" +
                                    "Go to File>>Reconnect to establish connection", "Please Reconnect");
                }
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, "Add Users");
            }
        }


        /// <summary>
        /// Looks for Banks.mdb beside the executable. If it is missing and the user agrees, it runs
        /// CreateDataBase and then FormatDataBase from CreateDatabase.
        /// </summary>
        private void CheckForDatabase()
        {
            try
            {
                


                string FilePath; // Declaration

                // The folder of the running executable. Banks.mdb is expected in the same folder
                // that loadDatabase opens.
                FilePath = System.IO.Path.GetDirectoryName(Application.ExecutablePath);


                // The leading backslash makes the plain concatenation below into a Windows path.
                string File = @"\Banks.mdb";

                string message;

                string caption;

                DialogResult result;

                


                // If the file already exists, nothing at all happens: there is no prompt and no
                // format step.
                if (!System.IO.File.Exists(FilePath + File))
                {
                    //Database doesnot exist
                    message = "Database is missing from program folder, would you like to create a new database?";
                    caption = "DataBase Missing";
                    result = MessageBox.Show(message, caption, MessageBoxButtons.YesNo);

                    if (result == DialogResult.Yes)
                    {
                        // Formatting runs only after creation succeeds. If formatting returns
                        // false, no message is shown.
                        CreateDatabase create = new CreateDatabase();

                        bool success = create.CreateDataBase(FilePath);

                        if (success)
                        {

                            MessageBox.Show("Direct Debit database was created successfully", "Sucess");

                            // The same success variable is reused for the format result.
                            success = create.FormatDataBase(FilePath);

                            if (success)
                            {
                                MessageBox.Show("Success creating and formating the database", "Sucess");

                            }
                        }
                        else
                        {
                            MessageBox.Show("Failure creating and formatting database");
                        }
                        
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Create Database");
                MessageBox.Show("Error creating new database");
            }
        }

        private void accessUserGuideToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string FilePath; // Declaration

                // The guide is looked up in the folder of the running executable, not in the
                // current directory.
                FilePath = System.IO.Path.GetDirectoryName(Application.ExecutablePath);

                // The guide is expected beside the executable. Any failure, including a missing
                // file or no PDF handler, gives the same message. Mono's shell execute does not hand
                // a document on to xdg-open, so on Unix the guide is given to xdg-open itself.
                string Guide = System.IO.Path.Combine(FilePath, "AUEasyDebitsUserGuide.pdf"); // Specify full path of the pdf with name of the pdf file and extention
                if (Environment.OSVersion.Platform == PlatformID.Unix) Process.Start("xdg-open", "\"" + Guide + "\""); else Process.Start(Guide);
            }
            catch
            {
                MessageBox.Show("User guide could not be opened");
            }
        }

        /// <summary>
        /// Opens ContractDetails as a separate top-level window, not an MDI child, with no check on
        /// either connection.
        /// </summary>
        private void mainTainContractsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Note the argument order here: OLE DB first, then ODBC, which is the reverse of
                // BankDetails.
                ContractDetails detailsWindow = new ContractDetails(cn, JalvoVanConnection);

                detailsWindow.Show();
                
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, "Maintain Contracts");
            }
        }

        /// <summary>
        /// Opens cn on Banks.mdb beside the executable, through the Jet 4.0 OLE DB provider, and
        /// only if it is not already open.
        /// </summary>
        private void loadDatabase()
        {
            try
            {
                // This guard skips a second Open, which would throw on an already open connection.
                if (cn.State != System.Data.ConnectionState.Open)
                {

                    string FilePath; // Declaration

                    FilePath = System.IO.Path.GetDirectoryName(Application.ExecutablePath);


                    // The Jet 4.0 provider is a Windows component, so this string depends on that
                    // provider being installed.
                    cn.ConnectionString = @"Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + FilePath + @"\Banks.mdb";
                    cn.Open();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Load Database");
            }
        }

        /// <summary>
        /// Opens ContractBatch as a separate top-level window over both connections.
        /// </summary>
        private void runBatchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                ContractBatch batchWindow = new ContractBatch(cn, JalvoVanConnection);

                batchWindow.Show();                
            }
            catch(Exception e1)
            {
                MessageBox.Show(e1.Message, "Run Batch");
            }
        }

        /// <summary>
        /// Opens the same PDF as accessUserGuideToolStripMenuItem_Click, but always through the
        /// shell, with no Unix branch.
        /// </summary>
        private void accessUserGuideToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                string FilePath; // Declaration

                FilePath = System.IO.Path.GetDirectoryName(Application.ExecutablePath);

                Process.Start(FilePath + "\\AUEasyDebitsUserGuide.pdf"); // Specify full path of the pdf with name of the pdf file and extention
            }
            catch
            {
                MessageBox.Show("User guide could not be opened");
            }
        }

        /// <summary>
        /// Same behaviour as bankDetailsToolStripMenuItem_Click, with a different error caption.
        /// </summary>
        private void manageBankDetailsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                BankDetails detailsWindow = new BankDetails(JalvoVanConnection, cn);

                detailsWindow.MdiParent = this;

                detailsWindow.Show();
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, "Manage Bank Details");
            }
        }



        /// <summary>
        /// Opens AddMYOBBUsers without checking the connection state or the guard flags.
        /// </summary>
        private void aCustomersToDDListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                AddMYOBBUsers addWindow = new AddMYOBBUsers(JalvoVanConnection);

                addWindow.MdiParent = this;

                addWindow.Show();
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, "Add Customers");
            }
        }

        /// <summary>
        /// The gated version of record payments: it needs connectable, then no EasyPay window
        /// already marked open, then an open connection, checked in that order.
        /// </summary>
        private void recordPaymentsToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                // connectable is false when startup found no trial uses left or when startup
                // threw, so this refuses even if a later reconnect opened the connection.
                if (connectable)
                {
                    // The flag is only ever set to true in this file, so after the first window
                    // this branch refuses any further ones.
                    if (!EasyPayOpen)
                    {
                        if (JalvoVanConnection.State == System.Data.ConnectionState.Open)
                        {

                            EasyPay paymentWindow = new EasyPay(JalvoVanConnection, null);

                            paymentWindow.MdiParent = this;

                            paymentWindow.Show();

                            EasyPayOpen = true;

                        }
                        else
                        {
                            MessageBox.Show("Please reconnect to MYOB file before continuing \n" +
                                            "This is done under File>>Reconnect to MYOB file", "Please Reconnect");
                        }
                    }
                    else
                    {
                        MessageBox.Show("Payments window is already open");
                    }
                }
                else MessageBox.Show("Unable to open payments window until "
                                    + "program is registered");
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, "Record Payments");
            }
        }

        /// <summary>
        /// Same three-step gate as recordPaymentsToolStripMenuItem1_Click, applied to EasyDebits
        /// through EasyDebitsOpen.
        /// </summary>
        private void generateDirectDebitsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (connectable)
                {
                    if (!EasyDebitsOpen)
                    {
                        if (JalvoVanConnection.State == System.Data.ConnectionState.Open)
                        {
                            EasyDebits easyPaymentsWindow = new EasyDebits(JalvoVanConnection);

                            easyPaymentsWindow.MdiParent = this;

                            easyPaymentsWindow.Show();

                            EasyDebitsOpen = true;
                        }
                        else
                        {
                            MessageBox.Show("Please reconnect to MYOB file before continuing \n" +
                                            "This is done under File>>Reconnect to MYOB file", "Please Reconnect");
                        }
                    }
                    else
                    {
                        MessageBox.Show("EasyDebits is already open");
                    }
                }
                else MessageBox.Show("Unable to open Easy Debits until "
                                    + "program is registered");
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, "Generate Debits");
            }
        }

        /// <summary>
        /// Same three-step gate, applied to AddMYOBBUsers through EasyAddCustomersOpen.
        /// </summary>
        private void aCustomersToDDListToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            try
            {
                if (connectable)
                {
                    if (!EasyAddCustomersOpen)
                    {
                        if (JalvoVanConnection.State == System.Data.ConnectionState.Open)
                        {
                            AddMYOBBUsers addWindow = new AddMYOBBUsers(JalvoVanConnection);

                            addWindow.MdiParent = this;

                            addWindow.Show();

                            EasyAddCustomersOpen = true;
                        }
                        else
                        {
                            MessageBox.Show("Please reconnect to MYOB file before continuing \n" +
                                            "This is done under File>>Reconnect to MYOB file", "Please Reconnect");
                        }
                    }
                    else
                    {
                        MessageBox.Show("Add customers window is already open");
                    }
                }
                else MessageBox.Show("Unable to add customers until "
                                    + "program is registered");
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, "Add Customers");
            }
        }

        /// <summary>
        /// Identical to mainTainContractsToolStripMenuItem_Click.
        /// </summary>
        private void maintainContractsToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                ContractDetails detailsWindow = new ContractDetails(cn, JalvoVanConnection);

                detailsWindow.Show();
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, "Maintain Contracts");
            }
        }

        /// <summary>
        /// Identical to runBatchToolStripMenuItem_Click.
        /// </summary>
        private void runBatchToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                ContractBatch batchWindow = new ContractBatch(cn, JalvoVanConnection);

                batchWindow.Show();
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, "Run Batch");
            }
        }

        /// <summary>
        /// Identical to optionsToolStripMenuItem_Click except for the error caption.
        /// </summary>
        private void optionsToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                Options optionsWindow = new Options();

                optionsWindow.MdiParent = this;

                optionsWindow.Show();
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, "Options");
            }
        }

        /// <summary>
        /// Identical to registrationToolStripMenuItem_Click.
        /// </summary>
        private void registrationToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                Registration regWindow = new Registration();

                regWindow.MdiParent = this;

                regWindow.Show();
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, "Registration");
            }
        }

        /// <summary>
        /// Follows the same close, gate and ProgramConnect sequence as
        /// connectToolStripMenuItem_Click. The difference is that its finally block shows
        /// "Reconnected" without checking the connection state.
        /// </summary>
        private void reconnectToFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Closing first is needed before ProgramConnect can replace the ConnectionString.
                JalvoVanConnection.Close();
                JalvoVanConnection.Dispose();

                Settings1 userSettings = new Settings1();

                try
                {
                    // Same gate as the other reconnect: unregistered copies with fewer than 1 use
                    // are refused.
                    if (!userSettings.Registered && userSettings.RemainingUses < 1)
                    {
                        MessageBox.Show("Please register program", "Please Register");

                    }
                    else
                        ProgramConnect();
                }
                catch (Exception e1)
                {
                    MessageBox.Show(e1.Message, "Reconnect");
                }
                finally
                {
                    MessageBox.Show("Reconnected to MYOB file", "Reconnected");
                }
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, "Reconnect");
            }
        }

        /// <summary>
        /// Same as disconnectToolStripMenuItem_Click.
        /// </summary>
        private void disconnectFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                JalvoVanConnection.Close();
                JalvoVanConnection.Dispose();

                MessageBox.Show("You are now disconnected from your MYOB datafile");
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, "Disconnect");
            }
        }

        /// <summary>
        /// Closes and disposes the connection, then calls Close, which still goes through the
        /// FormClosing confirmation.
        /// </summary>
        private void exitToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                // This close happens before the user answers the FormClosing prompt.
                JalvoVanConnection.Close();
                JalvoVanConnection.Dispose();

                this.Close();
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, "Exit");
            }
        }

        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        /// <summary>
        /// Identical to mainTainContractsToolStripMenuItem_Click.
        /// </summary>
        private void maintainContractsToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            try
            {
                ContractDetails detailsWindow = new ContractDetails(cn, JalvoVanConnection);

                detailsWindow.Show();
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, "Maintain Contracts");
            }
        }

        /// <summary>
        /// Opens the About window as an MDI child, the same as aboutToolStripMenuItem_Click.
        /// </summary>
        private void aboutToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                About AboutWindow = new About();

                AboutWindow.MdiParent = this;

                AboutWindow.Show();
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, "Add Users");
            }
        }

        /// <summary>
        /// Opens RollBackContract as a top-level window. There is no try here, so a constructor
        /// exception leaves the handler.
        /// </summary>
        private void rollBackContractsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RollBackContract rollBack = new RollBackContract(cn, JalvoVanConnection);

            rollBack.Show();
        }

        /// <summary>
        /// Reads every row of the BankDetails table in Banks.mdb into BankDetailsData objects and
        /// shows them in ReportBankDetails. There is no try, so a missing table or column throws
        /// out of this handler.
        /// </summary>
        private void bankDetailsReportToolStripMenuItem_Click(object sender, EventArgs e)
        {


            DataTable dt = new DataTable();

            // Fill opens cn when it is closed and closes it again afterwards, so this works
            // without loadDatabase having run. If cn is already open, Fill leaves it open.
            OleDbDataAdapter adpt = new OleDbDataAdapter("Select * From BankDetails", cn);

            //Fill Data Table
            adpt.Fill(dt);

            List<BankDetailsData > lst = new List<BankDetailsData>();
            BankDetailsData line;

            foreach (DataRow row in dt.Rows)
            {
                line = new BankDetailsData();

                // ToString turns DBNull into an empty string, so empty columns show as blanks
                // instead of throwing. A column name that is absent from the table throws
                // ArgumentException.
                line.CardIdentification = row["CardIdentification"].ToString();
                line.CustomerName = row["CustomerName"].ToString();
                line.Bank = row["Bank"].ToString();
                line.Branch = row["Branch"].ToString();
                line.Account = row["Account"].ToString();
                line.Suffix = row["Suffix"].ToString();
                line.CompanyParticulars = row["CompanyParticulars"].ToString();
                line.CompanyCode = row["CompanyCode"].ToString();
                line.CompanyReference = row["CompanyReference"].ToString();
                line.CustomerParticulars = row["CustomerParticulars"].ToString();
                line.CustomerCode = row["CustomerCode"].ToString();
                line.CustomerReference = row["CustomerReference"].ToString();

                lst.Add(line);
            }

            // The report receives the whole list, including when the table has no rows. Nothing
            // here checks for an empty list.
            ReportBankDetails reportWindow = new ReportBankDetails(lst);

            reportWindow.Show();
        }

        /// <summary>
        /// Opens the quick setup PDF from the executable's folder through the shell. Any failure
        /// shows the same message as the user guide handlers.
        /// </summary>
        private void quickSetupGuideToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string FilePath; // Declaration

                FilePath = System.IO.Path.GetDirectoryName(Application.ExecutablePath);

                // Uses a Windows path separator and no Unix branch, unlike
                // accessUserGuideToolStripMenuItem_Click.
                Process.Start(FilePath + "\\AUEasyDebitsQuickSetup.pdf"); // Specify full path of the pdf with name of the pdf file and extention
            }
            catch
            {
                MessageBox.Show("User guide could not be opened");
            }
        }

        /// <summary>
        /// Opens RemoveMYOBBUsers over an open connection. It has no registration or already-open
        /// guard.
        /// </summary>
        private void removeCustomersFromDDListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (JalvoVanConnection.State == System.Data.ConnectionState.Open)
                {
                    RemoveMYOBBUsers removeWindow = new RemoveMYOBBUsers(JalvoVanConnection);

                    removeWindow.MdiParent = this;

                    removeWindow.Show();

                }
                else
                {
                    MessageBox.Show("Please reconnect to MYOB file\n" +
                                    "Go to File>>Reconnect to establish connection", "Please Reconnect");
                }
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, "Remove Users");
            }
        }

        /// <summary>
        /// Lists active customers whose payment method is Direct Debit, showing card ID, last name,
        /// branch and account, in a BankErrorsReport window.
        /// </summary>
        private void printCustomersOnDDListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // && short-circuits, so the payment-method query runs only when the connection is
                // open. When the connection is open but the query returns false, the final else-if
                // runs CheckForDDPaymentMethod a second time.
                if (JalvoVanConnection.State == System.Data.ConnectionState.Open && CheckForDDPaymentMethod())
                {
                    

                    List<CustomerBankDetails> list = new List<CustomerBankDetails>();
                    List<ReportLine> reportList = new List<ReportLine>();

                    //Fill list from database
                    OdbcCommand cmd = new OdbcCommand("SELECT  Customers.CardIdentification,Customers.CardRecordID, Customers.LastName,Customers.PaymentBankBranch, Customers.PaymentBankAccountNumber FROM Customers Customers, PaymentMethods PaymentMethods " +
                                                        "WHERE ((Customers.MethodOfPaymentID = PaymentMethods.PaymentMethodID)) AND ((PaymentMethods.PaymentMethod Like 'Direct Debit')) AND Customers.IsInactive = 'N'", JalvoVanConnection);
                        // The SQL joins Customers to PaymentMethods by ID and keeps rows where
                        // IsInactive is 'N'. Rows without a matching payment method are dropped by
                        // the join.
                        OdbcDataReader odr = cmd.ExecuteReader();

                        CustomerBankDetails line;
                        // Each row becomes a CustomerBankDetails object, and the list is built in
                        // full before the reader is closed.
                        while (odr.Read())
                        {
                            line = new CustomerBankDetails();

                            // Values go through ToString, so a DBNull becomes an empty string.
                            line.CardIdentification = odr["CardIdentification"].ToString();
                            // A CardRecordID that is not numeric throws here. The outer catch then
                            // reports it under "Nothing To Print".
                            line.CardRecordID = Convert.ToInt32(odr["CardRecordID"].ToString());
                            line.LastName = odr["LastName"].ToString();
                            line.PaymentBankBranch = odr["PaymentBankBranch"].ToString();
                            line.PaymentBankAccountNumber = odr["PaymentBankAccountNumber"].ToString();
                            // CardRecordID and WasEdited are filled in but not copied into the
                            // report lines below.
                            line.WasEdited = false;

                            list.Add(line);

                        }
                        odr.Close();

                        ReportLine reportLine; // Add list items to reportlist
                        // Maps four fields onto the report's generic columns 1 to 4, in the order
                        // of the report header.
                        foreach (CustomerBankDetails x in list)
                        {
                            reportLine = new ReportLine();

                            reportLine.column1 = x.CardIdentification;
                            reportLine.column2 = x.LastName;
                            reportLine.column3 = x.PaymentBankBranch;
                            reportLine.column4 = x.PaymentBankAccountNumber;

                            reportList.Add(reportLine);
                        }


                        ReportHeader reportHeaderLine = new ReportHeader(); //  add headerdetails for report
                        
                        // The report title and the date line are set here. Header2 uses the
                        // current culture's short date format.
                        reportHeaderLine.Header1 = "Existing direct debit customers";
                        
                        reportHeaderLine.Header2 = string.Format("Date:{0}", DateTime.Now.ToShortDateString());

                        // An empty result, meaning an open file whose Direct Debit method no
                        // customers use, shows "Nothing to print" instead of an empty report.
                        if (reportList.Count > 0)
                        {
                            BankErrorsReport reportWindow = new BankErrorsReport(reportList, reportHeaderLine);
                            reportWindow.Show();
                        }
                        else
                            MessageBox.Show("Nothing to print", "Error");
                    

                }
                else if (JalvoVanConnection.State != System.Data.ConnectionState.Open)
                {
                    // Shown when the connection is not open. In that case CheckForDDPaymentMethod
                    // was never called.
                    MessageBox.Show("Please reconnect to MYOB file\n" +
                                    "Go to File>>Reconnect to establish connection", "Please Reconnect");
                }
                else if (!CheckForDDPaymentMethod())
                {
                    // Reached when the connection is open and the second check is also false. If
                    // that check failed with an error, its own message box has already been shown
                    // twice before this one.
                    MessageBox.Show("Payment method 'Direct Debit' does not exists in this MYOB file", "Error");
                }
            }
            catch (Exception e1)
            {
                // Every exception in this handler is shown with its own message.
                MessageBox.Show(e1.Message, "Nothing To Print");
            }
        }

        /// <summary>
        /// Returns true when PaymentMethods has at least one row named exactly 'Direct Debit'. Any
        /// query or conversion error is shown and turned into false, so callers cannot tell an
        /// error from a missing method.
        /// </summary>
        private bool CheckForDDPaymentMethod()
        {
            try
            {
                DataTable dt = new DataTable();

                // The adapter uses the shared ODBC connection, and the caller has already checked
                // that it is open.
                OdbcDataAdapter adpt = new OdbcDataAdapter("SELECT PaymentMethods.PaymentMethodID, PaymentMethods.PaymentMethod, PaymentMethods.MethodType FROM PaymentMethods PaymentMethods " +
                                                            "WHERE (PaymentMethods.PaymentMethod='Direct Debit')", JalvoVanConnection);
                adpt.Fill(dt);

                // Only the first matching row is looked at. Duplicate names still count as
                // present.
                if (dt.Rows.Count > 0) // check if payment method exists in Payment Methods table
                {
                    // A DBNull or non-numeric ID throws here, and the catch below then returns
                    // false.
                    int paymentMethodID = Convert.ToInt32(dt.Rows[0]["PaymentMethodID"]);

                    return true;
                }
                else return false;

            }
            catch (Exception e)
            {
                // The caption "GetPaymentMethodID" identifies errors from this method in the
                // message box.
                MessageBox.Show(e.Message, "GetPaymentMethodID");
                return false;
            }
        }
    }
}
