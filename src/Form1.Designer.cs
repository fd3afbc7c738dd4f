namespace TaskTimeTracker
{
    partial class Form1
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.niTray = new System.Windows.Forms.NotifyIcon(this.components);
            this.cmsTrayMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.tsmiReload = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiExport = new System.Windows.Forms.ToolStripMenuItem();
            this.lvTaskList = new System.Windows.Forms.ListView();
            this.colTrackNo = new System.Windows.Forms.ColumnHeader();
            this.colStartTime = new System.Windows.Forms.ColumnHeader();
            this.colEndTime = new System.Windows.Forms.ColumnHeader();
            this.colPassedTime = new System.Windows.Forms.ColumnHeader();
            this.colOrder = new System.Windows.Forms.ColumnHeader();
            this.colCategory1 = new System.Windows.Forms.ColumnHeader();
            this.colCategory2 = new System.Windows.Forms.ColumnHeader();
            this.colCategory3 = new System.Windows.Forms.ColumnHeader();
            this.colMemo = new System.Windows.Forms.ColumnHeader();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // niTray
            // 
            this.niTray.ContextMenuStrip = this.cmsTrayMenu;
            this.niTray.Icon = ((System.Drawing.Icon)(resources.GetObject("niTray.Icon")));
            this.niTray.Text = "TaskTimeTracker";
            this.niTray.Visible = true;
            this.niTray.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.App_Show);
            // 
            // cmsTrayMenu
            // 
            this.cmsTrayMenu.Name = "cmsTrayMenu";
            this.cmsTrayMenu.Size = new System.Drawing.Size(61, 4);
            this.cmsTrayMenu.Opening += new System.ComponentModel.CancelEventHandler(this.TrayUpdate);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiReload,
            this.tsmiExport});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(5, 2, 0, 2);
            this.menuStrip1.Size = new System.Drawing.Size(686, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // tsmiReload
            // 
            this.tsmiReload.Name = "tsmiReload";
            this.tsmiReload.Size = new System.Drawing.Size(77, 20);
            this.tsmiReload.Text = "再読み込み";
            // 
            // tsmiExport
            // 
            this.tsmiExport.Name = "tsmiExport";
            this.tsmiExport.Size = new System.Drawing.Size(72, 20);
            this.tsmiExport.Text = "エクスポート";
            // 
            // lvTaskList
            // 
            this.lvTaskList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colTrackNo,
            this.colStartTime,
            this.colEndTime,
            this.colPassedTime,
            this.colOrder,
            this.colCategory1,
            this.colCategory2,
            this.colCategory3,
            this.colMemo});
            this.lvTaskList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvTaskList.FullRowSelect = true;
            this.lvTaskList.HideSelection = false;
            this.lvTaskList.Location = new System.Drawing.Point(0, 24);
            this.lvTaskList.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lvTaskList.MultiSelect = false;
            this.lvTaskList.Name = "lvTaskList";
            this.lvTaskList.Size = new System.Drawing.Size(686, 336);
            this.lvTaskList.TabIndex = 1;
            this.lvTaskList.UseCompatibleStateImageBehavior = false;
            this.lvTaskList.View = System.Windows.Forms.View.Details;
            this.lvTaskList.DoubleClick += new System.EventHandler(this.lvTaskList_DoubleClick);
            // 
            // colTrackNo
            // 
            this.colTrackNo.Text = "Track#";
            // 
            // colStartTime
            // 
            this.colStartTime.Text = "StartTime";
            this.colStartTime.Width = 120;
            // 
            // colEndTime
            // 
            this.colEndTime.Text = "EndTime";
            this.colEndTime.Width = 120;
            // 
            // colPassedTime
            // 
            this.colPassedTime.Text = "PassedTime";
            this.colPassedTime.Width = 100;
            // 
            // colOrder
            // 
            this.colOrder.Text = "Order";
            this.colOrder.Width = 80;
            // 
            // colCategory1
            // 
            this.colCategory1.Text = "Category1";
            this.colCategory1.Width = 100;
            // 
            // colCategory2
            // 
            this.colCategory2.Text = "Category2";
            this.colCategory2.Width = 100;
            // 
            // colCategory3
            // 
            this.colCategory3.Text = "Category3";
            this.colCategory3.Width = 100;
            // 
            // colMemo
            // 
            this.colMemo.Text = "Memo";
            this.colMemo.Width = 180;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(686, 360);
            this.Controls.Add(this.lvTaskList);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "Form1";
            this.Text = "TaskTracker";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.NotifyIcon niTray;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsmiReload;
        private System.Windows.Forms.ToolStripMenuItem tsmiExport;
        private System.Windows.Forms.ListView lvTaskList;
        private System.Windows.Forms.ColumnHeader colTrackNo;
        private System.Windows.Forms.ColumnHeader colStartTime;
        private System.Windows.Forms.ContextMenuStrip cmsTrayMenu;
        private System.Windows.Forms.ColumnHeader colEndTime;
        private System.Windows.Forms.ColumnHeader colPassedTime;
        private System.Windows.Forms.ColumnHeader colOrder;
        private System.Windows.Forms.ColumnHeader colCategory1;
        private System.Windows.Forms.ColumnHeader colCategory2;
        private System.Windows.Forms.ColumnHeader colCategory3;
        private System.Windows.Forms.ColumnHeader colMemo;
    }
}
