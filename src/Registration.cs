/*
 * Shows whether the program is registered and passes three trimmed values to
 * Licensing.RegistrationCheck.IsValid. The constructor reads Settings1 once to fill the status
 * label. The Register button checks that each field is filled, in a fixed order, before running
 * the check, and reports the outcome in a message box. Every handler catches exceptions and shows
 * their message instead of letting them leave the event.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// Takes the company name, serial number and registration number and hands them to the
    /// registration check. Only that check can register the program; this window never sets
    /// Registered itself.
    /// </summary>
    public class Registration : Form
    {
        private IContainer components = null;
        private VistaRenderer.A1Panel a1Panel1;
        private System.Windows.Forms.Label labelCompanyName;
        private System.Windows.Forms.TextBox textBoxCompanyName;
        private System.Windows.Forms.Label labelSerialNumber;
        private System.Windows.Forms.TextBox textBoxSerialNumber;
        private System.Windows.Forms.Label labelRegistrationNumber;
        private System.Windows.Forms.TextBox textBoxRegistrationNumber;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.Button buttonRegister;
        private System.Windows.Forms.Button buttonClose;

        public Registration()
        {
            InitializeComponent();
            // If reading the settings fails, the message is shown and the form still opens, with
            // the status label left at its empty designer text.
            try
            {
                Settings1 settings = new Settings1();

                if (settings.Registered)
                {
                    labelStatus.Text = "This program is registered";
                }
                else
                {
                    // A negative RemainingUses is clamped, so -3 appears as "Not registered: 0
                    // uses remaining".
                    labelStatus.Text = string.Format("Not registered: {0} uses remaining", Math.Max(settings.RemainingUses, 0));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Registration");
            }
        }

        private void buttonRegister_Click(object sender, EventArgs e)
        {
            try
            {
                RegistrationData details = new RegistrationData();
                // Trimming makes a whitespace-only entry count as empty, so "   " fails the length
                // check below.
                details.CompanyName = textBoxCompanyName.Text.Trim();
                details.SerialNumber = textBoxSerialNumber.Text.Trim();
                details.RegistrationNumber = textBoxRegistrationNumber.Text.Trim();

                // Only the first empty field is reported, in the order company, serial,
                // registration; the check runs only when all three are present.
                if (details.CompanyName.Length == 0)
                {
                    MessageBox.Show("Please enter the company name", "Registration");
                }
                else if (details.SerialNumber.Length == 0)
                {
                    MessageBox.Show("Please enter the serial number", "Registration");
                }
                else if (details.RegistrationNumber.Length == 0)
                {
                    MessageBox.Show("Please enter the registration number", "Registration");
                }
                else if (Licensing.RegistrationCheck.IsValid(details.CompanyName, details.SerialNumber, details.RegistrationNumber))
                {
                    // The status label is set only in the constructor, so it keeps showing the
                    // state read when the form was built.
                    MessageBox.Show("Registration details were accepted", "Registration");
                }
                else
                {
                    MessageBox.Show("Registration details could not be verified, the program remains unregistered", "Registration");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Registration");
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Registration");
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so it stays null. When
            // disposing is false, managed objects are left alone.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while the panel's children are added, so it is computed once at
        /// ResumeLayout. Both Click handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.a1Panel1 = new VistaRenderer.A1Panel();
            this.labelCompanyName = new System.Windows.Forms.Label();
            this.textBoxCompanyName = new System.Windows.Forms.TextBox();
            this.labelSerialNumber = new System.Windows.Forms.Label();
            this.textBoxSerialNumber = new System.Windows.Forms.TextBox();
            this.labelRegistrationNumber = new System.Windows.Forms.Label();
            this.textBoxRegistrationNumber = new System.Windows.Forms.TextBox();
            this.labelStatus = new System.Windows.Forms.Label();
            this.buttonRegister = new System.Windows.Forms.Button();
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
            this.a1Panel1.Controls.Add(this.labelCompanyName);
            this.a1Panel1.Controls.Add(this.textBoxCompanyName);
            this.a1Panel1.Controls.Add(this.labelSerialNumber);
            this.a1Panel1.Controls.Add(this.textBoxSerialNumber);
            this.a1Panel1.Controls.Add(this.labelRegistrationNumber);
            this.a1Panel1.Controls.Add(this.textBoxRegistrationNumber);
            this.a1Panel1.Controls.Add(this.labelStatus);
            this.a1Panel1.Controls.Add(this.buttonRegister);
            this.a1Panel1.Controls.Add(this.buttonClose);
            this.a1Panel1.GradientEndColor = System.Drawing.Color.White;
            this.a1Panel1.GradientStartColor = System.Drawing.Color.White;
            this.a1Panel1.Image = null;
            this.a1Panel1.ImageLocation = new System.Drawing.Point(4, 4);
            this.a1Panel1.Location = new System.Drawing.Point(6, 6);
            this.a1Panel1.Name = "a1Panel1";
            this.a1Panel1.ShadowOffSet = 0;
            this.a1Panel1.Size = new System.Drawing.Size(334, 230);
            this.a1Panel1.TabIndex = 0;
            // 
            // labelCompanyName
            // 
            this.labelCompanyName.AutoSize = true;
            this.labelCompanyName.BackColor = System.Drawing.Color.Transparent;
            this.labelCompanyName.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCompanyName.Location = new System.Drawing.Point(15, 12);
            this.labelCompanyName.Name = "labelCompanyName";
            this.labelCompanyName.TabIndex = 1;
            this.labelCompanyName.Text = "Company Name";
            // 
            // textBoxCompanyName
            // 
            this.textBoxCompanyName.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxCompanyName.Location = new System.Drawing.Point(15, 30);
            this.textBoxCompanyName.Name = "textBoxCompanyName";
            this.textBoxCompanyName.Size = new System.Drawing.Size(300, 23);
            this.textBoxCompanyName.TabIndex = 2;
            // 
            // labelSerialNumber
            // 
            this.labelSerialNumber.AutoSize = true;
            this.labelSerialNumber.BackColor = System.Drawing.Color.Transparent;
            this.labelSerialNumber.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSerialNumber.Location = new System.Drawing.Point(15, 58);
            this.labelSerialNumber.Name = "labelSerialNumber";
            this.labelSerialNumber.TabIndex = 3;
            this.labelSerialNumber.Text = "Serial Number";
            // 
            // textBoxSerialNumber
            // 
            this.textBoxSerialNumber.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxSerialNumber.Location = new System.Drawing.Point(15, 76);
            this.textBoxSerialNumber.Name = "textBoxSerialNumber";
            this.textBoxSerialNumber.Size = new System.Drawing.Size(300, 23);
            this.textBoxSerialNumber.TabIndex = 4;
            // 
            // labelRegistrationNumber
            // 
            this.labelRegistrationNumber.AutoSize = true;
            this.labelRegistrationNumber.BackColor = System.Drawing.Color.Transparent;
            this.labelRegistrationNumber.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRegistrationNumber.Location = new System.Drawing.Point(15, 104);
            this.labelRegistrationNumber.Name = "labelRegistrationNumber";
            this.labelRegistrationNumber.TabIndex = 5;
            this.labelRegistrationNumber.Text = "Registration Number";
            // 
            // textBoxRegistrationNumber
            // 
            this.textBoxRegistrationNumber.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxRegistrationNumber.Location = new System.Drawing.Point(15, 122);
            this.textBoxRegistrationNumber.Name = "textBoxRegistrationNumber";
            this.textBoxRegistrationNumber.Size = new System.Drawing.Size(300, 23);
            this.textBoxRegistrationNumber.TabIndex = 6;
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSize = true;
            this.labelStatus.BackColor = System.Drawing.Color.Transparent;
            this.labelStatus.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStatus.Location = new System.Drawing.Point(15, 154);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.TabIndex = 7;
            this.labelStatus.Text = "";
            // 
            // buttonRegister
            // 
            this.buttonRegister.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonRegister.Location = new System.Drawing.Point(75, 184);
            this.buttonRegister.Name = "buttonRegister";
            this.buttonRegister.Size = new System.Drawing.Size(120, 40);
            this.buttonRegister.TabIndex = 8;
            this.buttonRegister.Text = "Register";
            this.buttonRegister.UseVisualStyleBackColor = true;
            this.buttonRegister.Click += new System.EventHandler(this.buttonRegister_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonClose.Location = new System.Drawing.Point(205, 184);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(120, 40);
            this.buttonClose.TabIndex = 9;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // Registration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(346, 242);
            this.Controls.Add(this.a1Panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "Registration";
            this.Text = "Registration";
            this.a1Panel1.ResumeLayout(false);
            this.a1Panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
