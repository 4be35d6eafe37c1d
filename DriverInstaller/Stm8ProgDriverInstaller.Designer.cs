namespace DriverInstaller
{
    partial class Stm8ProgDriverInstaller
    {

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.OpenFileDialog openFileDialogOpenInfFile;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.openFileDialogOpenInfFile = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // openFileDialogOpenInfFile
            // 
            this.openFileDialogOpenInfFile.Filter = "INF文件|*.inf";
            // 
            // Stm8ProgDriverInstaller
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.Name = "Stm8ProgDriverInstaller";
            this.Size = new System.Drawing.Size(27, 31);
            this.ResumeLayout(false);

        }

        #endregion
        private InfWizard.DriverInstaller driverInstaller = new InfWizard.DriverInstaller();
        public string infFilePath = "";
        public string infName = "";
    }
}
