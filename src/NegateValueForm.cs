/*
 * A small fixed dialog for editing two numbers that belong to one node of the owner's structure,
 * with a button beside each box that flips its sign. Before showing it, the caller sets NodeIndex,
 * FirstValue and SecondValue. On load, the title and button captions come from the owner's
 * language table and both values are formatted into the text boxes. Each edit re-parses its box
 * into the matching public field and flags text that fails to parse. The window position is kept
 * across showings of the same instance.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace App.Tables
{
    public class NegateValueForm : DevExpress.XtraEditors.XtraForm
    {
        public int NodeIndex;
        public double FirstValue;
        public double SecondValue;
        /// <summary>
        /// Stays empty until the first close, so the first showing uses CenterParent and later
        /// showings reopen where the user left the dialog.
        /// </summary>
        private System.Drawing.Point lastLocation = System.Drawing.Point.Empty;
        private DiagramForm owner;
        private System.ComponentModel.IContainer components;
        public TextBox FirstTextBox;
        public TextBox SecondTextBox;
        private LabelControl firstLabel;
        private LabelControl secondLabel;
        private Button okButton;
        private Button cancelButton;
        private ErrorProvider errorProvider;
        private SimpleButton negateSecondButton;
        private SimpleButton negateFirstButton;
        private ImageList imageList;
        /// <summary>
        /// Load reads owner.Language and owner.Structure, so owner must be set before the form is
        /// shown.
        /// </summary>
        public NegateValueForm(DiagramForm owner)
        {
            InitializeComponent();
            this.owner = owner;
        }

        private void FirstTextBox_TextChanged(object sender, EventArgs e)
        {
            // Clear removes errors on both boxes, so a good parse here also hides a pending error
            // on the other box; on failure FirstValue keeps its last good value.
            errorProvider.Clear();
            try
            {
                FirstValue = NumericHelpers.Context.ParseNumber(FirstTextBox.Text);
            }
            catch
            {
                errorProvider.Clear();
                errorProvider.SetError(this.FirstTextBox, ResourceStrings.ReadString(129216));
            }
        }

        private void SecondTextBox_TextChanged(object sender, EventArgs e)
        {
            errorProvider.Clear();
            try
            {
                SecondValue = NumericHelpers.Context.ParseNumber(SecondTextBox.Text);
            }
            catch
            {
                errorProvider.Clear();
                errorProvider.SetError(this.SecondTextBox, ResourceStrings.ReadString(129216));
            }
        }

        private void NegateValueForm_Load(object sender, EventArgs e)
        {
            if (!lastLocation.IsEmpty)
            {
                this.Location = lastLocation;
            }
            // NodeIndex must be a valid index into INodes or loading throws.
            Text = string.Format(owner.Language.GetText(596) + ResourceStrings.ReadString(80691), owner.Structure.INodes[NodeIndex].m_nr);
            cancelButton.Text = owner.Language.GetText(419);
            okButton.Text = owner.Language.GetText(420);
            // Assigning Text raises TextChanged, which parses the formatted text back into
            // FirstValue.
            FirstTextBox.Text = string.Format(ResourceStrings.ReadString(80846), FirstValue);
            SecondTextBox.Text = string.Format(ResourceStrings.ReadString(80846), SecondValue);
        }

        private void NegateValueForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            lastLocation = this.Location;
        }

        private void NegateFirstButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Parsing again keeps invalid text from negating a stale value; for example 2.5
                // becomes -2.5, and the new Text is parsed back through TextChanged.
                FirstValue = NumericHelpers.Context.ParseNumber(FirstTextBox.Text);
            }
            catch
            {
                errorProvider.SetError(this.FirstTextBox, ResourceStrings.ReadString(129216));
                return;
            }
            FirstValue = -FirstValue;
            FirstTextBox.Text = string.Format(ResourceStrings.ReadString(80846), FirstValue);
        }

        private void NegateSecondButton_Click(object sender, EventArgs e)
        {
            try
            {
                SecondValue = NumericHelpers.Context.ParseNumber(SecondTextBox.Text);
            }
            catch
            {
                errorProvider.SetError(this.SecondTextBox, ResourceStrings.ReadString(129216));
                return;
            }
            SecondValue = -SecondValue;
            SecondTextBox.Text = string.Format(ResourceStrings.ReadString(80846), SecondValue);
        }
        /// <summary>
        /// components owns errorProvider and imageList, so both are disposed here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            System.ComponentModel.ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(NegateValueForm));
            this.FirstTextBox = new TextBox();
            this.SecondTextBox = new TextBox();
            this.firstLabel = new LabelControl();
            this.secondLabel = new LabelControl();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.errorProvider = new ErrorProvider(this.components);
            this.negateFirstButton = new SimpleButton();
            this.imageList = new ImageList(this.components);
            this.negateSecondButton = new SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();

            this.FirstTextBox.Location = new System.Drawing.Point(55, 23);
            this.FirstTextBox.Name = ResourceStrings.ReadString(173144);
            this.FirstTextBox.Size = new System.Drawing.Size(73, 21);
            this.FirstTextBox.TabIndex = 1;
            this.FirstTextBox.TextChanged += new System.EventHandler(this.FirstTextBox_TextChanged);

            this.SecondTextBox.Location = new System.Drawing.Point(55, 49);
            this.SecondTextBox.Name = ResourceStrings.ReadString(173163);
            this.SecondTextBox.Size = new System.Drawing.Size(73, 21);
            this.SecondTextBox.TabIndex = 2;
            this.SecondTextBox.TextChanged += new System.EventHandler(this.SecondTextBox_TextChanged);

            this.firstLabel.Location = new System.Drawing.Point(25, 23);
            this.firstLabel.Name = ResourceStrings.ReadString(131775);
            this.firstLabel.Size = new System.Drawing.Size(12, 13);
            this.firstLabel.TabIndex = 4;
            this.firstLabel.Text = ResourceStrings.ReadString(84396);

            this.secondLabel.Location = new System.Drawing.Point(25, 52);

            this.secondLabel.Name = ResourceStrings.ReadString(173182);
            this.secondLabel.Size = new System.Drawing.Size(11, 13);
            this.secondLabel.TabIndex = 5;
            this.secondLabel.Text = ResourceStrings.ReadString(84401);

            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(149, 99);
            this.okButton.Name = ResourceStrings.ReadString(129257);
            this.okButton.Size = new System.Drawing.Size(70, 23);
            this.okButton.TabIndex = 8;
            this.okButton.Text = ResourceStrings.ReadString(23359);
            this.okButton.UseVisualStyleBackColor = true;

            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(73, 99);
            this.cancelButton.Name = ResourceStrings.ReadString(129274);
            this.cancelButton.Size = new System.Drawing.Size(70, 23);
            this.cancelButton.TabIndex = 9;
            this.cancelButton.Text = ResourceStrings.ReadString(23509);
            this.cancelButton.UseVisualStyleBackColor = true;

            this.errorProvider.ContainerControl = this;

            this.negateFirstButton.Appearance.Font = new System.Drawing.Font(ResourceStrings.ReadString(18339), 8.25F, System.Drawing.FontStyle.Bold);
            this.negateFirstButton.Appearance.Options.UseFont = true;
            this.negateFirstButton.ImageOptions.ImageIndex = 0;
            this.negateFirstButton.ImageOptions.ImageList = this.imageList;
            this.negateFirstButton.Location = new System.Drawing.Point(135, 23);
            this.negateFirstButton.Name = ResourceStrings.ReadString(173195);
            this.negateFirstButton.Size = new System.Drawing.Size(25, 21);
            this.negateFirstButton.TabIndex = 12;
            this.negateFirstButton.Text = ResourceStrings.ReadString(173242);
            this.negateFirstButton.Click += new System.EventHandler(this.NegateFirstButton_Click);

            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(componentResourceManager.GetObject(ResourceStrings.ReadString(23873))));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, ResourceStrings.ReadString(96761));
            this.negateSecondButton.Appearance.Font = new System.Drawing.Font(ResourceStrings.ReadString(18339), 8.25F, System.Drawing.FontStyle.Bold);
            this.negateSecondButton.Appearance.Options.UseFont = true;
            this.negateSecondButton.ImageOptions.ImageIndex = 0;
            this.negateSecondButton.ImageOptions.ImageList = this.imageList;
            this.negateSecondButton.Location = new System.Drawing.Point(135, 50);
            this.negateSecondButton.Name = ResourceStrings.ReadString(173247);
            this.negateSecondButton.Size = new System.Drawing.Size(25, 21);
            this.negateSecondButton.TabIndex = 13;
            this.negateSecondButton.Text = ResourceStrings.ReadString(173242);
            this.negateSecondButton.Click += new System.EventHandler(this.NegateSecondButton_Click);

            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(232, 137);

            this.Controls.Add(this.negateSecondButton);

            this.Controls.Add(this.negateFirstButton);
            this.Controls.Add(this.cancelButton);

            this.Controls.Add(this.okButton);
            this.Controls.Add(this.secondLabel);
            this.Controls.Add(this.firstLabel);
            this.Controls.Add(this.SecondTextBox);
            this.Controls.Add(this.FirstTextBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(componentResourceManager.GetObject(ResourceStrings.ReadString(118909))));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = ResourceStrings.ReadString(173294);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = ResourceStrings.ReadString(173311);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.NegateValueForm_FormClosed);
            this.Load += new System.EventHandler(this.NegateValueForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
