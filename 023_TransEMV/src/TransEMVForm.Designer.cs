namespace TransEMV
{
    partial class TransEMVForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TransEMVForm));
            this.DisplayProccessMsg = new System.Windows.Forms.Label();
            this.DisplayFinalMsg = new System.Windows.Forms.Label();
            this.DisplayTerminal = new System.Windows.Forms.Label();
            this.DisplayTime = new System.Windows.Forms.Label();
            this.DisplayMsgCode = new System.Windows.Forms.Label();
            this.DisplayMsgBlock = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // DisplayProccessMsg
            // 
            this.DisplayProccessMsg.AutoSize = true;
            this.DisplayProccessMsg.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.DisplayProccessMsg.Location = new System.Drawing.Point(14, 89);
            this.DisplayProccessMsg.Name = "DisplayProccessMsg";
            this.DisplayProccessMsg.Size = new System.Drawing.Size(58, 18);
            this.DisplayProccessMsg.TabIndex = 0;
            this.DisplayProccessMsg.Text = "מאתחל";
            this.DisplayProccessMsg.Visible = false;
            this.DisplayProccessMsg.Click += new System.EventHandler(this.DisplayProccessMsg_Click);
            // 
            // DisplayFinalMsg
            // 
            this.DisplayFinalMsg.AutoSize = true;
            this.DisplayFinalMsg.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.DisplayFinalMsg.ForeColor = System.Drawing.Color.Red;
            this.DisplayFinalMsg.Location = new System.Drawing.Point(14, 144);
            this.DisplayFinalMsg.Name = "DisplayFinalMsg";
            this.DisplayFinalMsg.Size = new System.Drawing.Size(48, 18);
            this.DisplayFinalMsg.TabIndex = 1;
            this.DisplayFinalMsg.Text = "סיום";
            // 
            // DisplayTerminal
            // 
            this.DisplayTerminal.AutoSize = true;
            this.DisplayTerminal.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.DisplayTerminal.Location = new System.Drawing.Point(14, 52);
            this.DisplayTerminal.Name = "DisplayTerminal";
            this.DisplayTerminal.Size = new System.Drawing.Size(78, 18);
            this.DisplayTerminal.TabIndex = 2;
            this.DisplayTerminal.Text = "מסוף - ";
            // 
            // DisplayTime
            // 
            this.DisplayTime.AutoSize = true;
            this.DisplayTime.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.DisplayTime.Location = new System.Drawing.Point(14, 15);
            this.DisplayTime.Name = "DisplayTime";
            this.DisplayTime.Size = new System.Drawing.Size(98, 18);
            this.DisplayTime.TabIndex = 3;
            this.DisplayTime.Text = "זמן שידור";
            // 
            // DisplayMsgCode
            // 
            this.DisplayMsgCode.AutoSize = true;
            this.DisplayMsgCode.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.DisplayMsgCode.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.DisplayMsgCode.Location = new System.Drawing.Point(14, 126);
            this.DisplayMsgCode.MinimumSize = new System.Drawing.Size(20, 0);
            this.DisplayMsgCode.Name = "DisplayMsgCode";
            this.DisplayMsgCode.Size = new System.Drawing.Size(118, 18);
            this.DisplayMsgCode.TabIndex = 4;
            this.DisplayMsgCode.Text = "מתקבל מסר -";
            this.DisplayMsgCode.Visible = false;
            // 
            // DisplayMsgBlock
            // 
            this.DisplayMsgBlock.AutoSize = true;
            this.DisplayMsgBlock.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.DisplayMsgBlock.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.DisplayMsgBlock.Location = new System.Drawing.Point(280, 126);
            this.DisplayMsgBlock.MinimumSize = new System.Drawing.Size(20, 0);
            this.DisplayMsgBlock.Name = "DisplayMsgBlock";
            this.DisplayMsgBlock.Size = new System.Drawing.Size(48, 18);
            this.DisplayMsgBlock.TabIndex = 5;
            this.DisplayMsgBlock.Text = "בלוק";
            this.DisplayMsgBlock.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.DisplayMsgBlock.Visible = false;
            // 
            // TransEMVForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(546, 209);
            this.Controls.Add(this.DisplayMsgBlock);
            this.Controls.Add(this.DisplayTime);
            this.Controls.Add(this.DisplayTerminal);
            this.Controls.Add(this.DisplayFinalMsg);
            this.Controls.Add(this.DisplayProccessMsg);
            this.Controls.Add(this.DisplayMsgCode);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Font = new System.Drawing.Font("MS Reference Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "TransEMVForm";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.Text = "תקשורת שב\"א";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.TransEMVForm_FormClosed);
            this.Load += new System.EventHandler(this.TransEMVForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label DisplayProccessMsg;
        private System.Windows.Forms.Label DisplayFinalMsg;
        private System.Windows.Forms.Label DisplayTerminal;
        private System.Windows.Forms.Label DisplayTime;
        private System.Windows.Forms.Label DisplayMsgCode;
        private System.Windows.Forms.Label DisplayMsgBlock;
    }
}
