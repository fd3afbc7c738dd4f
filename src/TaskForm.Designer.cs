namespace TaskTimeTracker
{
    partial class TaskForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.cbOrder = new System.Windows.Forms.ComboBox();
            this.labTaskOrder = new System.Windows.Forms.Label();
            this.labCategory1 = new System.Windows.Forms.Label();
            this.cbCategory1 = new System.Windows.Forms.ComboBox();
            this.labCategory2 = new System.Windows.Forms.Label();
            this.cbCategory2 = new System.Windows.Forms.ComboBox();
            this.labCategory3 = new System.Windows.Forms.Label();
            this.cbCategory3 = new System.Windows.Forms.ComboBox();
            this.labMemo = new System.Windows.Forms.Label();
            this.txMemo = new System.Windows.Forms.TextBox();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cbOrder
            // 
            this.cbOrder.FormattingEnabled = true;
            this.cbOrder.Location = new System.Drawing.Point(100, 12);
            this.cbOrder.Name = "cbOrder";
            this.cbOrder.Size = new System.Drawing.Size(203, 23);
            this.cbOrder.TabIndex = 0;
            // 
            // labTaskOrder
            // 
            this.labTaskOrder.AutoSize = true;
            this.labTaskOrder.Location = new System.Drawing.Point(12, 15);
            this.labTaskOrder.Name = "labTaskOrder";
            this.labTaskOrder.Size = new System.Drawing.Size(59, 15);
            this.labTaskOrder.TabIndex = 1;
            this.labTaskOrder.Text = "TaskOrder";
            // 
            // labCategory1
            // 
            this.labCategory1.AutoSize = true;
            this.labCategory1.Location = new System.Drawing.Point(12, 44);
            this.labCategory1.Name = "labCategory1";
            this.labCategory1.Size = new System.Drawing.Size(60, 15);
            this.labCategory1.TabIndex = 3;
            this.labCategory1.Text = "Category1";
            // 
            // cbCategory1
            // 
            this.cbCategory1.FormattingEnabled = true;
            this.cbCategory1.Location = new System.Drawing.Point(100, 41);
            this.cbCategory1.Name = "cbCategory1";
            this.cbCategory1.Size = new System.Drawing.Size(203, 23);
            this.cbCategory1.TabIndex = 2;
            // 
            // labCategory2
            // 
            this.labCategory2.AutoSize = true;
            this.labCategory2.Location = new System.Drawing.Point(12, 73);
            this.labCategory2.Name = "labCategory2";
            this.labCategory2.Size = new System.Drawing.Size(60, 15);
            this.labCategory2.TabIndex = 5;
            this.labCategory2.Text = "Category2";
            // 
            // cbCategory2
            // 
            this.cbCategory2.FormattingEnabled = true;
            this.cbCategory2.Location = new System.Drawing.Point(100, 70);
            this.cbCategory2.Name = "cbCategory2";
            this.cbCategory2.Size = new System.Drawing.Size(203, 23);
            this.cbCategory2.TabIndex = 4;
            // 
            // labCategory3
            // 
            this.labCategory3.AutoSize = true;
            this.labCategory3.Location = new System.Drawing.Point(12, 102);
            this.labCategory3.Name = "labCategory3";
            this.labCategory3.Size = new System.Drawing.Size(60, 15);
            this.labCategory3.TabIndex = 7;
            this.labCategory3.Text = "Category3";
            // 
            // cbCategory3
            // 
            this.cbCategory3.FormattingEnabled = true;
            this.cbCategory3.Location = new System.Drawing.Point(100, 99);
            this.cbCategory3.Name = "cbCategory3";
            this.cbCategory3.Size = new System.Drawing.Size(203, 23);
            this.cbCategory3.TabIndex = 6;
            // 
            // labMemo
            // 
            this.labMemo.AutoSize = true;
            this.labMemo.Location = new System.Drawing.Point(12, 130);
            this.labMemo.Name = "labMemo";
            this.labMemo.Size = new System.Drawing.Size(41, 15);
            this.labMemo.TabIndex = 7;
            this.labMemo.Text = "Memo";
            // 
            // txMemo
            // 
            this.txMemo.Location = new System.Drawing.Point(100, 130);
            this.txMemo.Multiline = true;
            this.txMemo.Name = "txMemo";
            this.txMemo.Size = new System.Drawing.Size(203, 90);
            this.txMemo.TabIndex = 8;
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(12, 168);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(75, 23);
            this.btnUpdate.TabIndex = 9;
            this.btnUpdate.Text = "Update";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(12, 197);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // TaskForm
            // 
            this.AcceptButton = this.btnUpdate;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(318, 232);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.txMemo);
            this.Controls.Add(this.labMemo);
            this.Controls.Add(this.labCategory3);
            this.Controls.Add(this.cbCategory3);
            this.Controls.Add(this.labCategory2);
            this.Controls.Add(this.cbCategory2);
            this.Controls.Add(this.labCategory1);
            this.Controls.Add(this.cbCategory1);
            this.Controls.Add(this.labTaskOrder);
            this.Controls.Add(this.cbOrder);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "TaskForm";
            this.Text = "TaskForm";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.TaskForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox cbOrder;
        private System.Windows.Forms.Label labTaskOrder;
        private System.Windows.Forms.Label labCategory1;
        private System.Windows.Forms.ComboBox cbCategory1;
        private System.Windows.Forms.Label labCategory2;
        private System.Windows.Forms.ComboBox cbCategory2;
        private System.Windows.Forms.Label labCategory3;
        private System.Windows.Forms.ComboBox cbCategory3;
        private System.Windows.Forms.Label labMemo;
        private System.Windows.Forms.TextBox txMemo;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnCancel;
    }
}
