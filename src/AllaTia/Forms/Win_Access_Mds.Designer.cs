namespace AllaTia.Forms
{
    partial class Win_Access_Mds
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.Ch_MainSetting = new System.Windows.Forms.CheckBox();
            this.Ch_KeyboardDigitSetting = new System.Windows.Forms.CheckBox();
            this.Ch_GoodMemorySetting = new System.Windows.Forms.CheckBox();
            this.Ch_ShopNameSetting = new System.Windows.Forms.CheckBox();
            this.Ch_DateClockSetting = new System.Windows.Forms.CheckBox();
            this.Ch_DivisionSetting = new System.Windows.Forms.CheckBox();
            this.Btn_SaveAccess = new System.Windows.Forms.Button();
            this.Ch_ConfirmCloseForm = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // Ch_MainSetting
            // 
            this.Ch_MainSetting.AutoSize = true;
            this.Ch_MainSetting.Checked = true;
            this.Ch_MainSetting.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Ch_MainSetting.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Ch_MainSetting.Location = new System.Drawing.Point(53, 21);
            this.Ch_MainSetting.Name = "Ch_MainSetting";
            this.Ch_MainSetting.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Ch_MainSetting.Size = new System.Drawing.Size(292, 20);
            this.Ch_MainSetting.TabIndex = 0;
            this.Ch_MainSetting.Text = "تنظیمات اصلی ترازو (دکمه تنظیمات وسط کیبورد)";
            this.Ch_MainSetting.UseVisualStyleBackColor = true;
            // 
            // Ch_KeyboardDigitSetting
            // 
            this.Ch_KeyboardDigitSetting.AutoSize = true;
            this.Ch_KeyboardDigitSetting.Checked = true;
            this.Ch_KeyboardDigitSetting.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Ch_KeyboardDigitSetting.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Ch_KeyboardDigitSetting.Location = new System.Drawing.Point(9, 64);
            this.Ch_KeyboardDigitSetting.Name = "Ch_KeyboardDigitSetting";
            this.Ch_KeyboardDigitSetting.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Ch_KeyboardDigitSetting.Size = new System.Drawing.Size(337, 20);
            this.Ch_KeyboardDigitSetting.TabIndex = 1;
            this.Ch_KeyboardDigitSetting.Text = "تنظیمات صفحه کلید ترازو (اعداد 1 تا 9 سمت راست ترازو)";
            this.Ch_KeyboardDigitSetting.UseVisualStyleBackColor = true;
            // 
            // Ch_GoodMemorySetting
            // 
            this.Ch_GoodMemorySetting.AutoSize = true;
            this.Ch_GoodMemorySetting.Checked = true;
            this.Ch_GoodMemorySetting.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Ch_GoodMemorySetting.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Ch_GoodMemorySetting.Location = new System.Drawing.Point(23, 105);
            this.Ch_GoodMemorySetting.Name = "Ch_GoodMemorySetting";
            this.Ch_GoodMemorySetting.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Ch_GoodMemorySetting.Size = new System.Drawing.Size(322, 20);
            this.Ch_GoodMemorySetting.TabIndex = 2;
            this.Ch_GoodMemorySetting.Text = "تنظیمات تغییر کالای ترازو (دسترسی به شماره حافظه)";
            this.Ch_GoodMemorySetting.UseVisualStyleBackColor = true;
            // 
            // Ch_ShopNameSetting
            // 
            this.Ch_ShopNameSetting.AutoSize = true;
            this.Ch_ShopNameSetting.Checked = true;
            this.Ch_ShopNameSetting.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Ch_ShopNameSetting.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Ch_ShopNameSetting.Location = new System.Drawing.Point(175, 146);
            this.Ch_ShopNameSetting.Name = "Ch_ShopNameSetting";
            this.Ch_ShopNameSetting.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Ch_ShopNameSetting.Size = new System.Drawing.Size(170, 20);
            this.Ch_ShopNameSetting.TabIndex = 3;
            this.Ch_ShopNameSetting.Text = "تنظیمات تغییر نام فروشگاه";
            this.Ch_ShopNameSetting.UseVisualStyleBackColor = true;
            // 
            // Ch_DateClockSetting
            // 
            this.Ch_DateClockSetting.AutoSize = true;
            this.Ch_DateClockSetting.Checked = true;
            this.Ch_DateClockSetting.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Ch_DateClockSetting.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Ch_DateClockSetting.Location = new System.Drawing.Point(163, 187);
            this.Ch_DateClockSetting.Name = "Ch_DateClockSetting";
            this.Ch_DateClockSetting.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Ch_DateClockSetting.Size = new System.Drawing.Size(181, 20);
            this.Ch_DateClockSetting.TabIndex = 4;
            this.Ch_DateClockSetting.Text = "تنظیمات تغییر تاریخ و ساعت";
            this.Ch_DateClockSetting.UseVisualStyleBackColor = true;
            // 
            // Ch_DivisionSetting
            // 
            this.Ch_DivisionSetting.AutoSize = true;
            this.Ch_DivisionSetting.Checked = true;
            this.Ch_DivisionSetting.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Ch_DivisionSetting.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Ch_DivisionSetting.Location = new System.Drawing.Point(189, 228);
            this.Ch_DivisionSetting.Name = "Ch_DivisionSetting";
            this.Ch_DivisionSetting.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Ch_DivisionSetting.Size = new System.Drawing.Size(154, 20);
            this.Ch_DivisionSetting.TabIndex = 5;
            this.Ch_DivisionSetting.Text = "تنظیمات تغییر دقت ترازو";
            this.Ch_DivisionSetting.UseVisualStyleBackColor = true;
            // 
            // Btn_SaveAccess
            // 
            this.Btn_SaveAccess.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn_SaveAccess.Location = new System.Drawing.Point(9, 267);
            this.Btn_SaveAccess.Name = "Btn_SaveAccess";
            this.Btn_SaveAccess.Size = new System.Drawing.Size(156, 32);
            this.Btn_SaveAccess.TabIndex = 6;
            this.Btn_SaveAccess.Text = "تنظیم سطح دسترسی";
            this.Btn_SaveAccess.UseVisualStyleBackColor = true;
            this.Btn_SaveAccess.Click += new System.EventHandler(this.Btn_SaveAccess_Click);
            // 
            // Ch_ConfirmCloseForm
            // 
            this.Ch_ConfirmCloseForm.AutoSize = true;
            this.Ch_ConfirmCloseForm.Checked = true;
            this.Ch_ConfirmCloseForm.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Ch_ConfirmCloseForm.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Ch_ConfirmCloseForm.Location = new System.Drawing.Point(253, 274);
            this.Ch_ConfirmCloseForm.Name = "Ch_ConfirmCloseForm";
            this.Ch_ConfirmCloseForm.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Ch_ConfirmCloseForm.Size = new System.Drawing.Size(93, 20);
            this.Ch_ConfirmCloseForm.TabIndex = 11;
            this.Ch_ConfirmCloseForm.Tag = "FactorEndMessage";
            this.Ch_ConfirmCloseForm.Text = "بستن فرم   ";
            this.Ch_ConfirmCloseForm.UseVisualStyleBackColor = true;
            // 
            // Win_Access_Mds
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(351, 306);
            this.Controls.Add(this.Ch_ConfirmCloseForm);
            this.Controls.Add(this.Btn_SaveAccess);
            this.Controls.Add(this.Ch_DivisionSetting);
            this.Controls.Add(this.Ch_DateClockSetting);
            this.Controls.Add(this.Ch_ShopNameSetting);
            this.Controls.Add(this.Ch_GoodMemorySetting);
            this.Controls.Add(this.Ch_KeyboardDigitSetting);
            this.Controls.Add(this.Ch_MainSetting);
            this.MaximizeBox = false;
            this.Name = "Win_Access_Mds";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "سطح دسترسی ترازوهای معمولی";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox Ch_MainSetting;
        private System.Windows.Forms.CheckBox Ch_KeyboardDigitSetting;
        private System.Windows.Forms.CheckBox Ch_GoodMemorySetting;
        private System.Windows.Forms.CheckBox Ch_ShopNameSetting;
        private System.Windows.Forms.CheckBox Ch_DateClockSetting;
        private System.Windows.Forms.CheckBox Ch_DivisionSetting;
        private System.Windows.Forms.Button Btn_SaveAccess;
        private System.Windows.Forms.CheckBox Ch_ConfirmCloseForm;
    }
}
