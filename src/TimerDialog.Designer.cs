using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TaskTimeTracker
{
    partial class TimerDialog
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージドリソースを破棄する場合は true を指定します。</param>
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
            this.labTimer = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.btnResumePause = new System.Windows.Forms.Button();
            this.btnTaskEnd = new System.Windows.Forms.Button();
            this.labTaskData = new System.Windows.Forms.Label();
            this.btnEdit = new System.Windows.Forms.Button();
            this.tTask = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // labTimer
            // 
            this.labTimer.Font = new System.Drawing.Font("Yu Gothic UI", 11.25F);
            this.labTimer.Location = new System.Drawing.Point(12, 9);
            this.labTimer.Name = "labTimer";
            this.labTimer.Size = new System.Drawing.Size(244, 23);
            this.labTimer.TabIndex = 0;
            this.labTimer.Text = "99d 99h 99m 99s";
            this.labTimer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(-228, -36);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(60, 15);
            this.linkLabel1.TabIndex = 1;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "linkLabel1";
            // 
            // btnResumePause
            // 
            this.btnResumePause.Location = new System.Drawing.Point(12, 35);
            this.btnResumePause.Name = "btnResumePause";
            this.btnResumePause.Size = new System.Drawing.Size(119, 23);
            this.btnResumePause.TabIndex = 2;
            this.btnResumePause.Text = "Resume / Pause";
            this.btnResumePause.UseVisualStyleBackColor = true;
            this.btnResumePause.Click += new System.EventHandler(this.btnResumePause_Click);
            // 
            // btnTaskEnd
            // 
            this.btnTaskEnd.Location = new System.Drawing.Point(137, 35);
            this.btnTaskEnd.Name = "btnTaskEnd";
            this.btnTaskEnd.Size = new System.Drawing.Size(119, 23);
            this.btnTaskEnd.TabIndex = 3;
            this.btnTaskEnd.Text = "Task End";
            this.btnTaskEnd.UseVisualStyleBackColor = true;
            this.btnTaskEnd.Click += new System.EventHandler(this.btnTaskEnd_Click);
            // 
            // labTaskData
            // 
            this.labTaskData.Location = new System.Drawing.Point(12, 61);
            this.labTaskData.Name = "labTaskData";
            this.labTaskData.Size = new System.Drawing.Size(209, 36);
            this.labTaskData.TabIndex = 4;
            this.labTaskData.Text = "label1";
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new System.Drawing.Point(227, 74);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(29, 23);
            this.btnEdit.TabIndex = 5;
            this.btnEdit.Text = "...";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.ShowEditForm);
            // 
            // tTask
            // 
            this.tTask.Interval = 1000;
            this.tTask.Tick += new System.EventHandler(this.tTask_Tick);
            // 
            // TimerDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(268, 106);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.labTaskData);
            this.Controls.Add(this.btnTaskEnd);
            this.Controls.Add(this.btnResumePause);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.labTimer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TimerDialog";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.ShowInTaskbar = false;
            this.Text = "TimerDialog";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TimerDialog_FormClosing);
            this.Shown += new System.EventHandler(this.TimerDialog_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labTimer;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Button btnResumePause;
        private System.Windows.Forms.Button btnTaskEnd;
        private System.Windows.Forms.Label labTaskData;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Timer tTask;
    }
}
