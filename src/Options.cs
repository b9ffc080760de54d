/*
 * Each time the form opens, it reads a new Settings1 and copies each value into its control,
 * decrypting the stored MYOB credentials through Encryption. Save does the reverse into another
 * Settings1: it trims most fields, encrypts the credentials, sets ODBCWorking and persists the
 * result. Nothing here touches a connection that is already open, so saved values take effect only
 * after the user reconnects. Reading and saving each catch their own exceptions and show them in a
 * message box, and the form stays open.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// Edits the user settings the jobs read: the MYOB connection, the direct debit comment filter,
    /// the output folder, the payee account name and the bank file details. The MYOB user name and
    /// password are stored encrypted and shown decrypted.
    /// </summary>
    public class Options : Form
    {
        private IContainer components = null;
        private VistaRenderer.A1Panel a1Panel1;
        private System.Windows.Forms.CheckBox checkBoxUseDSN;
        private System.Windows.Forms.Label labelDSNName;
        private System.Windows.Forms.TextBox textBoxDSNName;
        private System.Windows.Forms.CheckBox checkBoxODBCv10;
        private System.Windows.Forms.Label labelDatafile;
        private System.Windows.Forms.TextBox textBoxDatafile;
        private System.Windows.Forms.Label labelExecutable;
        private System.Windows.Forms.TextBox textBoxExecutable;
        private System.Windows.Forms.Label labelUserName;
        private System.Windows.Forms.TextBox textBoxUserName;
        private System.Windows.Forms.Label labelPassword;
        private System.Windows.Forms.TextBox textBoxPassword;
        private System.Windows.Forms.Label labelDDFilterString;
        private System.Windows.Forms.TextBox textBoxDDFilterString;
        private System.Windows.Forms.Label labelOutPutPath;
        private System.Windows.Forms.TextBox textBoxOutPutPath;
        private System.Windows.Forms.Label labelFinancialInstitutionIdentifier;
        private System.Windows.Forms.TextBox textBoxFinancialInstitutionIdentifier;
        private System.Windows.Forms.Label labelNameOfUser;
        private System.Windows.Forms.TextBox textBoxNameOfUser;
        private System.Windows.Forms.Label labelUserIdentificationNumber;
        private System.Windows.Forms.TextBox textBoxUserIdentificationNumber;
        private System.Windows.Forms.Label labelEntryDescription;
        private System.Windows.Forms.TextBox textBoxEntryDescription;
        private System.Windows.Forms.Label labelOriginatorBSB;
        private System.Windows.Forms.TextBox textBoxOriginatorBSB;
        private System.Windows.Forms.Label labelOriginatorAccount;
        private System.Windows.Forms.TextBox textBoxOriginatorAccount;
        private System.Windows.Forms.Label labelNameOfRemitter;
        private System.Windows.Forms.TextBox textBoxNameOfRemitter;
        private System.Windows.Forms.Label labelAccountName;
        private System.Windows.Forms.TextBox textBoxAccountName;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonClose;

        public Options()
        {
            // This builds the controls that the settings below are copied into, so it has to run
            // first.
            InitializeComponent();
            try
            {
                // An exception while reading stops the copying at that field: fields already
                // copied keep their values and the rest stay blank.
                Settings1 settings = new Settings1();

                checkBoxUseDSN.Checked = settings.UseMYOBDSN;
                textBoxDSNName.Text = settings.MYOBDSNName;
                checkBoxODBCv10.Checked = settings.ODBCv10;
                textBoxDatafile.Text = settings.Datafile;
                textBoxExecutable.Text = settings.Executable;
                textBoxDDFilterString.Text = settings.DDFilterString;
                textBoxOutPutPath.Text = settings.OutPutPath;
                textBoxAccountName.Text = settings.AccountName;
                textBoxFinancialInstitutionIdentifier.Text = settings.FinancialInstitutionIdentifier;
                textBoxNameOfUser.Text = settings.NameOfUser;
                textBoxUserIdentificationNumber.Text = settings.UserIdentificationNumber;
                textBoxEntryDescription.Text = settings.EntryDescription;
                textBoxOriginatorBSB.Text = settings.OriginatorBSB;
                textBoxOriginatorAccount.Text = settings.OriginatorAccount;
                textBoxNameOfRemitter.Text = settings.NameOfRemitter;
                // Nothing stored yet is shown as empty rather than decrypted. These come last, so
                // a stored value that cannot be decrypted is reported with every other field
                // already shown.
                textBoxUserName.Text = settings.UserName.Length > 0 ? Encryption.Decrypt(settings.UserName) : "";
                textBoxPassword.Text = settings.Password.Length > 0 ? Encryption.Decrypt(settings.Password) : "";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Options");
            }
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            try
            {
                Settings1 settings = new Settings1();

                settings.UseMYOBDSN = checkBoxUseDSN.Checked;
                // Paths, identifiers, the BSB and account numbers are trimmed. The comment filter,
                // payee account name, bank user name, entry description and remitter name are
                // stored as typed, so their leading and trailing spaces are kept.
                settings.MYOBDSNName = textBoxDSNName.Text.Trim();
                settings.ODBCv10 = checkBoxODBCv10.Checked;
                settings.Datafile = textBoxDatafile.Text.Trim();
                settings.Executable = textBoxExecutable.Text.Trim();
                // The credentials are encrypted without trimming, so spaces become part of the
                // stored value. An empty box is still passed through Encrypt, while loading
                // decrypts only stored values that are not empty.
                settings.UserName = Encryption.Encrypt(textBoxUserName.Text);
                settings.Password = Encryption.Encrypt(textBoxPassword.Text);
                settings.DDFilterString = textBoxDDFilterString.Text;
                settings.OutPutPath = textBoxOutPutPath.Text.Trim();
                settings.AccountName = textBoxAccountName.Text;
                settings.FinancialInstitutionIdentifier = textBoxFinancialInstitutionIdentifier.Text.Trim();
                settings.NameOfUser = textBoxNameOfUser.Text;
                settings.UserIdentificationNumber = textBoxUserIdentificationNumber.Text.Trim();
                settings.EntryDescription = textBoxEntryDescription.Text;
                settings.OriginatorBSB = textBoxOriginatorBSB.Text.Trim();
                settings.OriginatorAccount = textBoxOriginatorAccount.Text.Trim();
                settings.NameOfRemitter = textBoxNameOfRemitter.Text;
                // Saving confirms the file options, so the next connect uses them.
                settings.ODBCWorking = true;
                // This runs last, so if any assignment or encryption above throws, the catch
                // reports it and Save is not reached for this click.
                settings.Save();

                // The connection in use is left as it was, which is why the message tells the user
                // to reconnect.
                MessageBox.Show("Options saved\nGo to File>>Reconnect to File to connect with them", "Options");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Save Options");
            }
        }

        /// <summary>
        /// Closing drops any edits not yet saved, because only the Save button writes them.
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Options");
            }
        }

        /// <summary>
        /// InitializeComponent never assigns components, so it stays null and only the base
        /// disposal runs, which disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out two columns: MYOB connection and job settings on the left, bank file details on
        /// the right. The tab order runs down the left column, then the right, then the two
        /// buttons. The password box masks its text but the user name box does not. Only the two
        /// buttons get event handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.a1Panel1 = new VistaRenderer.A1Panel();
            this.checkBoxUseDSN = new System.Windows.Forms.CheckBox();
            this.labelDSNName = new System.Windows.Forms.Label();
            this.textBoxDSNName = new System.Windows.Forms.TextBox();
            this.checkBoxODBCv10 = new System.Windows.Forms.CheckBox();
            this.labelDatafile = new System.Windows.Forms.Label();
            this.textBoxDatafile = new System.Windows.Forms.TextBox();
            this.labelExecutable = new System.Windows.Forms.Label();
            this.textBoxExecutable = new System.Windows.Forms.TextBox();
            this.labelUserName = new System.Windows.Forms.Label();
            this.textBoxUserName = new System.Windows.Forms.TextBox();
            this.labelPassword = new System.Windows.Forms.Label();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.labelDDFilterString = new System.Windows.Forms.Label();
            this.textBoxDDFilterString = new System.Windows.Forms.TextBox();
            this.labelOutPutPath = new System.Windows.Forms.Label();
            this.textBoxOutPutPath = new System.Windows.Forms.TextBox();
            this.labelFinancialInstitutionIdentifier = new System.Windows.Forms.Label();
            this.textBoxFinancialInstitutionIdentifier = new System.Windows.Forms.TextBox();
            this.labelNameOfUser = new System.Windows.Forms.Label();
            this.textBoxNameOfUser = new System.Windows.Forms.TextBox();
            this.labelUserIdentificationNumber = new System.Windows.Forms.Label();
            this.textBoxUserIdentificationNumber = new System.Windows.Forms.TextBox();
            this.labelEntryDescription = new System.Windows.Forms.Label();
            this.textBoxEntryDescription = new System.Windows.Forms.TextBox();
            this.labelOriginatorBSB = new System.Windows.Forms.Label();
            this.textBoxOriginatorBSB = new System.Windows.Forms.TextBox();
            this.labelOriginatorAccount = new System.Windows.Forms.Label();
            this.textBoxOriginatorAccount = new System.Windows.Forms.TextBox();
            this.labelNameOfRemitter = new System.Windows.Forms.Label();
            this.textBoxNameOfRemitter = new System.Windows.Forms.TextBox();
            this.labelAccountName = new System.Windows.Forms.Label();
            this.textBoxAccountName = new System.Windows.Forms.TextBox();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.a1Panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // a1Panel1
            // 
            this.a1Panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.a1Panel1.BackColor = System.Drawing.SystemColors.Control;
            this.a1Panel1.BorderColor = System.Drawing.Color.Gray;
            this.a1Panel1.Controls.Add(this.checkBoxUseDSN);
            this.a1Panel1.Controls.Add(this.labelDSNName);
            this.a1Panel1.Controls.Add(this.textBoxDSNName);
            this.a1Panel1.Controls.Add(this.checkBoxODBCv10);
            this.a1Panel1.Controls.Add(this.labelDatafile);
            this.a1Panel1.Controls.Add(this.textBoxDatafile);
            this.a1Panel1.Controls.Add(this.labelExecutable);
            this.a1Panel1.Controls.Add(this.textBoxExecutable);
            this.a1Panel1.Controls.Add(this.labelUserName);
            this.a1Panel1.Controls.Add(this.textBoxUserName);
            this.a1Panel1.Controls.Add(this.labelPassword);
            this.a1Panel1.Controls.Add(this.textBoxPassword);
            this.a1Panel1.Controls.Add(this.labelDDFilterString);
            this.a1Panel1.Controls.Add(this.textBoxDDFilterString);
            this.a1Panel1.Controls.Add(this.labelOutPutPath);
            this.a1Panel1.Controls.Add(this.textBoxOutPutPath);
            this.a1Panel1.Controls.Add(this.labelFinancialInstitutionIdentifier);
            this.a1Panel1.Controls.Add(this.textBoxFinancialInstitutionIdentifier);
            this.a1Panel1.Controls.Add(this.labelNameOfUser);
            this.a1Panel1.Controls.Add(this.textBoxNameOfUser);
            this.a1Panel1.Controls.Add(this.labelUserIdentificationNumber);
            this.a1Panel1.Controls.Add(this.textBoxUserIdentificationNumber);
            this.a1Panel1.Controls.Add(this.labelEntryDescription);
            this.a1Panel1.Controls.Add(this.textBoxEntryDescription);
            this.a1Panel1.Controls.Add(this.labelOriginatorBSB);
            this.a1Panel1.Controls.Add(this.textBoxOriginatorBSB);
            this.a1Panel1.Controls.Add(this.labelOriginatorAccount);
            this.a1Panel1.Controls.Add(this.textBoxOriginatorAccount);
            this.a1Panel1.Controls.Add(this.labelNameOfRemitter);
            this.a1Panel1.Controls.Add(this.textBoxNameOfRemitter);
            this.a1Panel1.Controls.Add(this.labelAccountName);
            this.a1Panel1.Controls.Add(this.textBoxAccountName);
            this.a1Panel1.Controls.Add(this.buttonSave);
            this.a1Panel1.Controls.Add(this.buttonClose);
            this.a1Panel1.GradientEndColor = System.Drawing.Color.White;
            this.a1Panel1.GradientStartColor = System.Drawing.Color.White;
            this.a1Panel1.Image = null;
            this.a1Panel1.ImageLocation = new System.Drawing.Point(4, 4);
            this.a1Panel1.Location = new System.Drawing.Point(6, 6);
            this.a1Panel1.Name = "a1Panel1";
            this.a1Panel1.ShadowOffSet = 0;
            this.a1Panel1.Size = new System.Drawing.Size(568, 500);
            this.a1Panel1.TabIndex = 0;
            // 
            // checkBoxUseDSN
            // 
            this.checkBoxUseDSN.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxUseDSN.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxUseDSN.Location = new System.Drawing.Point(15, 12);
            this.checkBoxUseDSN.Name = "checkBoxUseDSN";
            this.checkBoxUseDSN.Size = new System.Drawing.Size(280, 20);
            this.checkBoxUseDSN.TabIndex = 1;
            this.checkBoxUseDSN.Text = "Connect through an ODBC data source (DSN)";
            this.checkBoxUseDSN.UseVisualStyleBackColor = true;
            // 
            // labelDSNName
            // 
            this.labelDSNName.AutoSize = true;
            this.labelDSNName.BackColor = System.Drawing.Color.Transparent;
            this.labelDSNName.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDSNName.Location = new System.Drawing.Point(15, 36);
            this.labelDSNName.Name = "labelDSNName";
            this.labelDSNName.TabIndex = 2;
            this.labelDSNName.Text = "DSN Name";
            // 
            // textBoxDSNName
            // 
            this.textBoxDSNName.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxDSNName.Location = new System.Drawing.Point(15, 54);
            this.textBoxDSNName.Name = "textBoxDSNName";
            this.textBoxDSNName.Size = new System.Drawing.Size(250, 23);
            this.textBoxDSNName.TabIndex = 3;
            // 
            // checkBoxODBCv10
            // 
            this.checkBoxODBCv10.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxODBCv10.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxODBCv10.Location = new System.Drawing.Point(15, 84);
            this.checkBoxODBCv10.Name = "checkBoxODBCv10";
            this.checkBoxODBCv10.Size = new System.Drawing.Size(280, 20);
            this.checkBoxODBCv10.TabIndex = 4;
            this.checkBoxODBCv10.Text = "Use the version 10 MYOB ODBC driver";
            this.checkBoxODBCv10.UseVisualStyleBackColor = true;
            // 
            // labelDatafile
            // 
            this.labelDatafile.AutoSize = true;
            this.labelDatafile.BackColor = System.Drawing.Color.Transparent;
            this.labelDatafile.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDatafile.Location = new System.Drawing.Point(15, 108);
            this.labelDatafile.Name = "labelDatafile";
            this.labelDatafile.TabIndex = 5;
            this.labelDatafile.Text = "MYOB Company File";
            // 
            // textBoxDatafile
            // 
            this.textBoxDatafile.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxDatafile.Location = new System.Drawing.Point(15, 126);
            this.textBoxDatafile.Name = "textBoxDatafile";
            this.textBoxDatafile.Size = new System.Drawing.Size(250, 23);
            this.textBoxDatafile.TabIndex = 6;
            // 
            // labelExecutable
            // 
            this.labelExecutable.AutoSize = true;
            this.labelExecutable.BackColor = System.Drawing.Color.Transparent;
            this.labelExecutable.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelExecutable.Location = new System.Drawing.Point(15, 154);
            this.labelExecutable.Name = "labelExecutable";
            this.labelExecutable.TabIndex = 7;
            this.labelExecutable.Text = "MYOB Program File";
            // 
            // textBoxExecutable
            // 
            this.textBoxExecutable.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxExecutable.Location = new System.Drawing.Point(15, 172);
            this.textBoxExecutable.Name = "textBoxExecutable";
            this.textBoxExecutable.Size = new System.Drawing.Size(250, 23);
            this.textBoxExecutable.TabIndex = 8;
            // 
            // labelUserName
            // 
            this.labelUserName.AutoSize = true;
            this.labelUserName.BackColor = System.Drawing.Color.Transparent;
            this.labelUserName.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelUserName.Location = new System.Drawing.Point(15, 200);
            this.labelUserName.Name = "labelUserName";
            this.labelUserName.TabIndex = 9;
            this.labelUserName.Text = "MYOB User Name";
            // 
            // textBoxUserName
            // 
            this.textBoxUserName.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxUserName.Location = new System.Drawing.Point(15, 218);
            this.textBoxUserName.Name = "textBoxUserName";
            this.textBoxUserName.Size = new System.Drawing.Size(250, 23);
            this.textBoxUserName.TabIndex = 10;
            // 
            // labelPassword
            // 
            this.labelPassword.AutoSize = true;
            this.labelPassword.BackColor = System.Drawing.Color.Transparent;
            this.labelPassword.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPassword.Location = new System.Drawing.Point(15, 246);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.TabIndex = 11;
            this.labelPassword.Text = "MYOB Password";
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxPassword.UseSystemPasswordChar = true;
            this.textBoxPassword.Location = new System.Drawing.Point(15, 264);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.Size = new System.Drawing.Size(250, 23);
            this.textBoxPassword.TabIndex = 12;
            // 
            // labelDDFilterString
            // 
            this.labelDDFilterString.AutoSize = true;
            this.labelDDFilterString.BackColor = System.Drawing.Color.Transparent;
            this.labelDDFilterString.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDDFilterString.Location = new System.Drawing.Point(15, 292);
            this.labelDDFilterString.Name = "labelDDFilterString";
            this.labelDDFilterString.TabIndex = 13;
            this.labelDDFilterString.Text = "Skip invoices whose comment starts with";
            // 
            // textBoxDDFilterString
            // 
            this.textBoxDDFilterString.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxDDFilterString.Location = new System.Drawing.Point(15, 310);
            this.textBoxDDFilterString.Name = "textBoxDDFilterString";
            this.textBoxDDFilterString.Size = new System.Drawing.Size(250, 23);
            this.textBoxDDFilterString.TabIndex = 14;
            // 
            // labelOutPutPath
            // 
            this.labelOutPutPath.AutoSize = true;
            this.labelOutPutPath.BackColor = System.Drawing.Color.Transparent;
            this.labelOutPutPath.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelOutPutPath.Location = new System.Drawing.Point(15, 338);
            this.labelOutPutPath.Name = "labelOutPutPath";
            this.labelOutPutPath.TabIndex = 15;
            this.labelOutPutPath.Text = "Output Folder";
            // 
            // textBoxOutPutPath
            // 
            this.textBoxOutPutPath.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxOutPutPath.Location = new System.Drawing.Point(15, 356);
            this.textBoxOutPutPath.Name = "textBoxOutPutPath";
            this.textBoxOutPutPath.Size = new System.Drawing.Size(250, 23);
            this.textBoxOutPutPath.TabIndex = 16;
            // 
            // labelFinancialInstitutionIdentifier
            // 
            this.labelFinancialInstitutionIdentifier.AutoSize = true;
            this.labelFinancialInstitutionIdentifier.BackColor = System.Drawing.Color.Transparent;
            this.labelFinancialInstitutionIdentifier.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFinancialInstitutionIdentifier.Location = new System.Drawing.Point(300, 12);
            this.labelFinancialInstitutionIdentifier.Name = "labelFinancialInstitutionIdentifier";
            this.labelFinancialInstitutionIdentifier.TabIndex = 17;
            this.labelFinancialInstitutionIdentifier.Text = "Financial Institution (e.g. CBA)";
            // 
            // textBoxFinancialInstitutionIdentifier
            // 
            this.textBoxFinancialInstitutionIdentifier.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxFinancialInstitutionIdentifier.Location = new System.Drawing.Point(300, 30);
            this.textBoxFinancialInstitutionIdentifier.Name = "textBoxFinancialInstitutionIdentifier";
            this.textBoxFinancialInstitutionIdentifier.Size = new System.Drawing.Size(250, 23);
            this.textBoxFinancialInstitutionIdentifier.TabIndex = 18;
            // 
            // labelNameOfUser
            // 
            this.labelNameOfUser.AutoSize = true;
            this.labelNameOfUser.BackColor = System.Drawing.Color.Transparent;
            this.labelNameOfUser.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNameOfUser.Location = new System.Drawing.Point(300, 58);
            this.labelNameOfUser.Name = "labelNameOfUser";
            this.labelNameOfUser.TabIndex = 19;
            this.labelNameOfUser.Text = "User Name (as the bank holds it)";
            // 
            // textBoxNameOfUser
            // 
            this.textBoxNameOfUser.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxNameOfUser.Location = new System.Drawing.Point(300, 76);
            this.textBoxNameOfUser.Name = "textBoxNameOfUser";
            this.textBoxNameOfUser.Size = new System.Drawing.Size(250, 23);
            this.textBoxNameOfUser.TabIndex = 20;
            // 
            // labelUserIdentificationNumber
            // 
            this.labelUserIdentificationNumber.AutoSize = true;
            this.labelUserIdentificationNumber.BackColor = System.Drawing.Color.Transparent;
            this.labelUserIdentificationNumber.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelUserIdentificationNumber.Location = new System.Drawing.Point(300, 104);
            this.labelUserIdentificationNumber.Name = "labelUserIdentificationNumber";
            this.labelUserIdentificationNumber.TabIndex = 21;
            this.labelUserIdentificationNumber.Text = "User Identification Number";
            // 
            // textBoxUserIdentificationNumber
            // 
            this.textBoxUserIdentificationNumber.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxUserIdentificationNumber.Location = new System.Drawing.Point(300, 122);
            this.textBoxUserIdentificationNumber.Name = "textBoxUserIdentificationNumber";
            this.textBoxUserIdentificationNumber.Size = new System.Drawing.Size(250, 23);
            this.textBoxUserIdentificationNumber.TabIndex = 22;
            // 
            // labelEntryDescription
            // 
            this.labelEntryDescription.AutoSize = true;
            this.labelEntryDescription.BackColor = System.Drawing.Color.Transparent;
            this.labelEntryDescription.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelEntryDescription.Location = new System.Drawing.Point(300, 150);
            this.labelEntryDescription.Name = "labelEntryDescription";
            this.labelEntryDescription.TabIndex = 23;
            this.labelEntryDescription.Text = "Entry Description";
            // 
            // textBoxEntryDescription
            // 
            this.textBoxEntryDescription.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxEntryDescription.Location = new System.Drawing.Point(300, 168);
            this.textBoxEntryDescription.Name = "textBoxEntryDescription";
            this.textBoxEntryDescription.Size = new System.Drawing.Size(250, 23);
            this.textBoxEntryDescription.TabIndex = 24;
            // 
            // labelOriginatorBSB
            // 
            this.labelOriginatorBSB.AutoSize = true;
            this.labelOriginatorBSB.BackColor = System.Drawing.Color.Transparent;
            this.labelOriginatorBSB.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelOriginatorBSB.Location = new System.Drawing.Point(300, 196);
            this.labelOriginatorBSB.Name = "labelOriginatorBSB";
            this.labelOriginatorBSB.TabIndex = 25;
            this.labelOriginatorBSB.Text = "Trace BSB (e.g. 062-000)";
            // 
            // textBoxOriginatorBSB
            // 
            this.textBoxOriginatorBSB.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxOriginatorBSB.Location = new System.Drawing.Point(300, 214);
            this.textBoxOriginatorBSB.Name = "textBoxOriginatorBSB";
            this.textBoxOriginatorBSB.Size = new System.Drawing.Size(250, 23);
            this.textBoxOriginatorBSB.TabIndex = 26;
            // 
            // labelOriginatorAccount
            // 
            this.labelOriginatorAccount.AutoSize = true;
            this.labelOriginatorAccount.BackColor = System.Drawing.Color.Transparent;
            this.labelOriginatorAccount.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelOriginatorAccount.Location = new System.Drawing.Point(300, 242);
            this.labelOriginatorAccount.Name = "labelOriginatorAccount";
            this.labelOriginatorAccount.TabIndex = 27;
            this.labelOriginatorAccount.Text = "Trace Account Number";
            // 
            // textBoxOriginatorAccount
            // 
            this.textBoxOriginatorAccount.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxOriginatorAccount.Location = new System.Drawing.Point(300, 260);
            this.textBoxOriginatorAccount.Name = "textBoxOriginatorAccount";
            this.textBoxOriginatorAccount.Size = new System.Drawing.Size(250, 23);
            this.textBoxOriginatorAccount.TabIndex = 28;
            // 
            // labelNameOfRemitter
            // 
            this.labelNameOfRemitter.AutoSize = true;
            this.labelNameOfRemitter.BackColor = System.Drawing.Color.Transparent;
            this.labelNameOfRemitter.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNameOfRemitter.Location = new System.Drawing.Point(300, 288);
            this.labelNameOfRemitter.Name = "labelNameOfRemitter";
            this.labelNameOfRemitter.TabIndex = 29;
            this.labelNameOfRemitter.Text = "Name of Remitter";
            // 
            // textBoxNameOfRemitter
            // 
            this.textBoxNameOfRemitter.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxNameOfRemitter.Location = new System.Drawing.Point(300, 306);
            this.textBoxNameOfRemitter.Name = "textBoxNameOfRemitter";
            this.textBoxNameOfRemitter.Size = new System.Drawing.Size(250, 23);
            this.textBoxNameOfRemitter.TabIndex = 30;
            // 
            // labelAccountName
            // 
            this.labelAccountName.AutoSize = true;
            this.labelAccountName.BackColor = System.Drawing.Color.Transparent;
            this.labelAccountName.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAccountName.Location = new System.Drawing.Point(300, 334);
            this.labelAccountName.Name = "labelAccountName";
            this.labelAccountName.TabIndex = 31;
            this.labelAccountName.Text = "Payee Account Name";
            // 
            // textBoxAccountName
            // 
            this.textBoxAccountName.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxAccountName.Location = new System.Drawing.Point(300, 352);
            this.textBoxAccountName.Name = "textBoxAccountName";
            this.textBoxAccountName.Size = new System.Drawing.Size(250, 23);
            this.textBoxAccountName.TabIndex = 32;
            // 
            // buttonSave
            // 
            this.buttonSave.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSave.Location = new System.Drawing.Point(300, 448);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(120, 40);
            this.buttonSave.TabIndex = 33;
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonClose.Location = new System.Drawing.Point(430, 448);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(120, 40);
            this.buttonClose.TabIndex = 34;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // Options
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(580, 512);
            this.Controls.Add(this.a1Panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "Options";
            this.Text = "Options";
            this.a1Panel1.ResumeLayout(false);
            this.a1Panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
