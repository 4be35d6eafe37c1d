namespace ExternTools
{
    partial class UserExternTools
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControlExternTools = new System.Windows.Forms.TabControl();
            this.tabPageGuid = new System.Windows.Forms.TabPage();
            this.linkLabelVideo = new System.Windows.Forms.LinkLabel();
            this.buttonHexConnect = new System.Windows.Forms.Button();
            this.tabPageHexConnect = new System.Windows.Forms.TabPage();
            this.hexConnect1 = new HexConnect.HexConnect();
            this.tabControlExternTools.SuspendLayout();
            this.tabPageGuid.SuspendLayout();
            this.tabPageHexConnect.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlExternTools
            // 
            this.tabControlExternTools.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlExternTools.Controls.Add(this.tabPageGuid);
            this.tabControlExternTools.Controls.Add(this.tabPageHexConnect);
            this.tabControlExternTools.Location = new System.Drawing.Point(0, 0);
            this.tabControlExternTools.Margin = new System.Windows.Forms.Padding(0);
            this.tabControlExternTools.Name = "tabControlExternTools";
            this.tabControlExternTools.Padding = new System.Drawing.Point(0, 0);
            this.tabControlExternTools.SelectedIndex = 0;
            this.tabControlExternTools.Size = new System.Drawing.Size(953, 649);
            this.tabControlExternTools.TabIndex = 0;
            // 
            // tabPageGuid
            // 
            this.tabPageGuid.Controls.Add(this.linkLabelVideo);
            this.tabPageGuid.Controls.Add(this.buttonHexConnect);
            this.tabPageGuid.Location = new System.Drawing.Point(4, 22);
            this.tabPageGuid.Name = "tabPageGuid";
            this.tabPageGuid.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGuid.Size = new System.Drawing.Size(945, 623);
            this.tabPageGuid.TabIndex = 0;
            this.tabPageGuid.Text = "导航";
            this.tabPageGuid.UseVisualStyleBackColor = true;
            // 
            // linkLabelVideo
            // 
            this.linkLabelVideo.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.linkLabelVideo.AutoSize = true;
            this.linkLabelVideo.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkLabelVideo.Location = new System.Drawing.Point(150, 595);
            this.linkLabelVideo.Name = "linkLabelVideo";
            this.linkLabelVideo.Size = new System.Drawing.Size(644, 25);
            this.linkLabelVideo.TabIndex = 5;
            this.linkLabelVideo.TabStop = true;
            this.linkLabelVideo.Text = "本扩展工具页面欢迎第三方软件进驻,欢迎联系我们添加卫星程序或独立控件\r\n";
            // 
            // buttonHexConnect
            // 
            this.buttonHexConnect.Font = new System.Drawing.Font("微软雅黑", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonHexConnect.Location = new System.Drawing.Point(7, 7);
            this.buttonHexConnect.Name = "buttonHexConnect";
            this.buttonHexConnect.Size = new System.Drawing.Size(223, 132);
            this.buttonHexConnect.TabIndex = 0;
            this.buttonHexConnect.Text = "数据整合工具";
            this.buttonHexConnect.UseVisualStyleBackColor = true;
            // 
            // tabPageHexConnect
            // 
            this.tabPageHexConnect.Controls.Add(this.hexConnect1);
            this.tabPageHexConnect.Location = new System.Drawing.Point(4, 22);
            this.tabPageHexConnect.Name = "tabPageHexConnect";
            this.tabPageHexConnect.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageHexConnect.Size = new System.Drawing.Size(945, 623);
            this.tabPageHexConnect.TabIndex = 1;
            this.tabPageHexConnect.Text = "数据整合工具";
            this.tabPageHexConnect.UseVisualStyleBackColor = true;
            // 
            // hexConnect1
            // 
            this.hexConnect1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hexConnect1.Location = new System.Drawing.Point(0, 0);
            this.hexConnect1.Margin = new System.Windows.Forms.Padding(0);
            this.hexConnect1.Name = "hexConnect1";
            this.hexConnect1.Size = new System.Drawing.Size(945, 623);
            this.hexConnect1.TabIndex = 0;
            // 
            // UserExternTools
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlExternTools);
            this.Name = "UserExternTools";
            this.Size = new System.Drawing.Size(953, 649);
            this.tabControlExternTools.ResumeLayout(false);
            this.tabPageGuid.ResumeLayout(false);
            this.tabPageGuid.PerformLayout();
            this.tabPageHexConnect.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControlExternTools;
        private System.Windows.Forms.TabPage tabPageGuid;
        private System.Windows.Forms.TabPage tabPageHexConnect;
        private HexConnect.HexConnect hexConnect1;
        private System.Windows.Forms.Button buttonHexConnect;
        private System.Windows.Forms.LinkLabel linkLabelVideo;
    }
}
