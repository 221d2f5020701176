/*
 * Sends a shop name and invoice start and end texts to the scale picked by the host scale id in
 * MainWindow's scale collection. The constructor enables the start-text box only for new-protocol
 * scales whose lowercased model name lacks "13000d". On a click, ValidForm writes its verdict into
 * the shared response object, and the handler sends only if that verdict holds. New-protocol
 * scales get one call per checked text, and a failed call stops the ones after it. Other scales
 * get one call carrying the shop name and end text. Ch_CheckedChanged ties each checkbox to its
 * text box through its Tag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ViewModel.ViewModels;

namespace AllaTia.Forms
{
    public class Win_FactorScale : Form
    {
        private System.ComponentModel.IContainer components = null;
        private CheckBox Ch_ShopName;
        private TextBox Txt_ShopName;
        private TextBox Txt_FactorFirstMessage;
        private CheckBox Ch_FactorFirstMessage;
        private TextBox Txt_FactorEndMessage;
        private CheckBox Ch_FactorEndMessage;
        private Button Btn_SetScaleData;
        private CheckBox Ch_ConfirmCloseForm;
        /// <summary>
        /// Shared by ValidForm and the click handler; ValidForm's Success gates the sends, and then
        /// each call's reply replaces it.
        /// </summary>
        private BaseResponseViewModel _baseResponseViewModel { get; set; }
        /// <summary>
        /// Each handler receives the reply of its own call; SetShopName also receives the combined
        /// reply on the non-new-protocol path.
        /// </summary>
        public EventHandler<BaseResponseViewModel> SetShopName { get; set; }
        public EventHandler<BaseResponseViewModel> SetFactorFirstMessage { get; set; }
        public EventHandler<BaseResponseViewModel> SetFactorEndMessage { get; set; }
        private int _HostScaleId { get; set; }
        public Win_FactorScale(int HostScaleId)
        {
            InitializeComponent();
            _HostScaleId = HostScaleId;
            _baseResponseViewModel = new BaseResponseViewModel();
            // Lowercasing means a model name containing "13000D" also disables the start-text
            // option.
            var scale = RahTarazu.MainWindow._calbevanScale.calbevanScales[_HostScaleId];
            Ch_FactorFirstMessage.Enabled = scale.isNewProtocol && !(scale.ModelName.ToLower().Contains("13000d"));
        }

        private void Btn_SetScaleData_Click(object sender, EventArgs e)
        {
            try
            {
                ValidForm();
                if (_baseResponseViewModel.Success)
                {
                    if (RahTarazu.MainWindow._calbevanScale.calbevanScales[_HostScaleId].isNewProtocol)
                    {
                        // Success is tested before every step, so if the shop name call fails, the
                        // start and end texts are not sent and only the failed reply is reported.
                        if (_baseResponseViewModel.Success && Ch_ShopName.Checked)
                        {
                            _baseResponseViewModel = RenderScaleInstructions.SetShopNameForPlusScale(_HostScaleId, Txt_ShopName.Text);
                            SetShopName?.Invoke(sender, _baseResponseViewModel);
                        }
                        if (_baseResponseViewModel.Success && Ch_FactorFirstMessage.Checked)
                        {
                            _baseResponseViewModel = RenderScaleInstructions.SetFactorFirstMessageForPlusScale(_HostScaleId, Txt_FactorFirstMessage.Text);
                            SetFactorFirstMessage?.Invoke(sender, _baseResponseViewModel);
                        }
                        if (_baseResponseViewModel.Success && Ch_FactorEndMessage.Checked)
                        {
                            _baseResponseViewModel = RenderScaleInstructions.SetFactorEndMessageForPlusScale(_HostScaleId, Txt_FactorEndMessage.Text);
                            SetFactorEndMessage?.Invoke(sender, _baseResponseViewModel);
                        }
                    }
                    else
                    {
                        // This path reads both text boxes whatever the checkboxes show; the start
                        // text is not sent.
                        _baseResponseViewModel = RenderScaleInstructions.SetShopNameAndLastMessageForMdsScale(_HostScaleId, Txt_ShopName.Text, Txt_FactorEndMessage.Text);
                        SetShopName?.Invoke(sender, _baseResponseViewModel);
                    }
                    // The last reply decides the outcome: on failure its message is shown and the
                    // form stays open for another try.
                    if (_baseResponseViewModel.Success)
                    {
                       
                        if (Ch_ConfirmCloseForm.Checked)
                        {
                            this.Close();
                        }
                    }
                    else 
                    {
                        MessageBox.Show(_baseResponseViewModel.Message);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("خطا در انجام عملیات " + ex.Message);
            }
        }
        /// <summary>
        /// Resets Success to true, then checks the shop name, start text and end text in that
        /// order. Only checked, non-empty fields are measured, and the first one over 48 characters
        /// sets false, shows its message and ends the check. For example, 48 characters pass and 49
        /// fail.
        /// </summary>
        private void ValidForm()
        {
            _baseResponseViewModel.Success = true;
            if (Ch_ShopName.Checked && !StaticMethod.IsNullOrEmpty(Txt_ShopName.Text) && Txt_ShopName.Text.Length > 48)
            {
                _baseResponseViewModel.Success = false;
                MessageBox.Show("نام فروشگاه حداکثر  48 کاراکتر می باشد");
                return;
            }

            if (Ch_FactorFirstMessage.Checked && !StaticMethod.IsNullOrEmpty(Txt_FactorFirstMessage.Text) &&Txt_FactorFirstMessage.Text.Length>48)
            {
                _baseResponseViewModel.Success = false;
                MessageBox.Show("  پیام ابتدای فاکتور حداکثر 48 کاراکتر می باشد");
                return;
            }

            if (Ch_FactorEndMessage.Checked && !StaticMethod.IsNullOrEmpty(Txt_FactorEndMessage.Text) && Txt_FactorEndMessage.Text.Length > 48)
            {
                _baseResponseViewModel.Success = false;
                MessageBox.Show("پیام انتهای فاکتور حداکثر 48 کاراکتر می باشد");
                return;
            }
        }

        /// <summary>
        /// A Tag of "ShopName" finds the control named "Txt_ShopName" by searching child controls
        /// too. Indexing [0] throws if no control of that name exists. The button stays enabled
        /// while at least one of the three boxes is checked.
        /// </summary>
        private void Ch_CheckedChanged(object sender, EventArgs e)
        {
            var CH = sender as CheckBox;
            var TAG = CH.Tag;
            var Txt = this.Controls.Find("Txt_" + TAG.ToString(), true)[0] as TextBox;
            Txt.Enabled = CH.Checked;
            Btn_SetScaleData.Enabled = Ch_ShopName.Checked || Ch_FactorFirstMessage.Checked || Ch_FactorEndMessage.Checked;

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The three text boxes and the send button start disabled, and the three checkboxes start
        /// unchecked. They come alive through Ch_CheckedChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.Ch_ShopName = new System.Windows.Forms.CheckBox();
            this.Txt_ShopName = new System.Windows.Forms.TextBox();
            this.Txt_FactorFirstMessage = new System.Windows.Forms.TextBox();
            this.Ch_FactorFirstMessage = new System.Windows.Forms.CheckBox();
            this.Txt_FactorEndMessage = new System.Windows.Forms.TextBox();
            this.Ch_FactorEndMessage = new System.Windows.Forms.CheckBox();
            this.Btn_SetScaleData = new System.Windows.Forms.Button();
            this.Ch_ConfirmCloseForm = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // Ch_ShopName
            // 
            this.Ch_ShopName.AutoSize = true;
            this.Ch_ShopName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Ch_ShopName.Location = new System.Drawing.Point(295, 27);
            this.Ch_ShopName.Name = "Ch_ShopName";
            this.Ch_ShopName.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Ch_ShopName.Size = new System.Drawing.Size(104, 20);
            this.Ch_ShopName.TabIndex = 0;
            this.Ch_ShopName.Tag = "ShopName";
            this.Ch_ShopName.Text = "نام فروشگاه : ";
            this.Ch_ShopName.UseVisualStyleBackColor = true;
            this.Ch_ShopName.CheckedChanged += new System.EventHandler(this.Ch_CheckedChanged);
            // 
            // Txt_ShopName
            // 
            this.Txt_ShopName.Enabled = false;
            this.Txt_ShopName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Txt_ShopName.Location = new System.Drawing.Point(12, 26);
            this.Txt_ShopName.Name = "Txt_ShopName";
            this.Txt_ShopName.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Txt_ShopName.Size = new System.Drawing.Size(224, 21);
            this.Txt_ShopName.TabIndex = 1;
            // 
            // Txt_FactorFirstMessage
            // 
            this.Txt_FactorFirstMessage.Enabled = false;
            this.Txt_FactorFirstMessage.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Txt_FactorFirstMessage.Location = new System.Drawing.Point(12, 73);
            this.Txt_FactorFirstMessage.Name = "Txt_FactorFirstMessage";
            this.Txt_FactorFirstMessage.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Txt_FactorFirstMessage.Size = new System.Drawing.Size(224, 21);
            this.Txt_FactorFirstMessage.TabIndex = 3;
            // 
            // Ch_FactorFirstMessage
            // 
            this.Ch_FactorFirstMessage.AutoSize = true;
            this.Ch_FactorFirstMessage.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Ch_FactorFirstMessage.Location = new System.Drawing.Point(266, 73);
            this.Ch_FactorFirstMessage.Name = "Ch_FactorFirstMessage";
            this.Ch_FactorFirstMessage.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Ch_FactorFirstMessage.Size = new System.Drawing.Size(132, 20);
            this.Ch_FactorFirstMessage.TabIndex = 2;
            this.Ch_FactorFirstMessage.Tag = "FactorFirstMessage";
            this.Ch_FactorFirstMessage.Text = "پیام ابتدای فاکتور : ";
            this.Ch_FactorFirstMessage.UseVisualStyleBackColor = true;
            this.Ch_FactorFirstMessage.CheckedChanged += new System.EventHandler(this.Ch_CheckedChanged);
            // 
            // Txt_FactorEndMessage
            // 
            this.Txt_FactorEndMessage.Enabled = false;
            this.Txt_FactorEndMessage.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Txt_FactorEndMessage.Location = new System.Drawing.Point(12, 120);
            this.Txt_FactorEndMessage.Name = "Txt_FactorEndMessage";
            this.Txt_FactorEndMessage.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Txt_FactorEndMessage.Size = new System.Drawing.Size(224, 21);
            this.Txt_FactorEndMessage.TabIndex = 5;
            // 
            // Ch_FactorEndMessage
            // 
            this.Ch_FactorEndMessage.AutoSize = true;
            this.Ch_FactorEndMessage.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Ch_FactorEndMessage.Location = new System.Drawing.Point(264, 121);
            this.Ch_FactorEndMessage.Name = "Ch_FactorEndMessage";
            this.Ch_FactorEndMessage.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Ch_FactorEndMessage.Size = new System.Drawing.Size(133, 20);
            this.Ch_FactorEndMessage.TabIndex = 4;
            this.Ch_FactorEndMessage.Tag = "FactorEndMessage";
            this.Ch_FactorEndMessage.Text = "پیام انتهای فاکتور : ";
            this.Ch_FactorEndMessage.UseVisualStyleBackColor = true;
            this.Ch_FactorEndMessage.CheckedChanged += new System.EventHandler(this.Ch_CheckedChanged);
            // 
            // Btn_SetScaleData
            // 
            this.Btn_SetScaleData.Enabled = false;
            this.Btn_SetScaleData.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn_SetScaleData.Location = new System.Drawing.Point(12, 166);
            this.Btn_SetScaleData.Name = "Btn_SetScaleData";
            this.Btn_SetScaleData.Size = new System.Drawing.Size(95, 27);
            this.Btn_SetScaleData.TabIndex = 6;
            this.Btn_SetScaleData.Text = "تنظیم در ترازو";
            this.Btn_SetScaleData.UseVisualStyleBackColor = true;
            this.Btn_SetScaleData.Click += new System.EventHandler(this.Btn_SetScaleData_Click);
            // 
            // Ch_ConfirmCloseForm
            // 
            this.Ch_ConfirmCloseForm.AutoSize = true;
            this.Ch_ConfirmCloseForm.Checked = true;
            this.Ch_ConfirmCloseForm.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Ch_ConfirmCloseForm.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Ch_ConfirmCloseForm.Location = new System.Drawing.Point(304, 170);
            this.Ch_ConfirmCloseForm.Name = "Ch_ConfirmCloseForm";
            this.Ch_ConfirmCloseForm.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Ch_ConfirmCloseForm.Size = new System.Drawing.Size(93, 20);
            this.Ch_ConfirmCloseForm.TabIndex = 7;
            this.Ch_ConfirmCloseForm.Tag = "FactorEndMessage";
            this.Ch_ConfirmCloseForm.Text = "بستن فرم   ";
            this.Ch_ConfirmCloseForm.UseVisualStyleBackColor = true;
            // 
            // Win_FactorScale
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(407, 198);
            this.Controls.Add(this.Ch_ConfirmCloseForm);
            this.Controls.Add(this.Btn_SetScaleData);
            this.Controls.Add(this.Txt_FactorEndMessage);
            this.Controls.Add(this.Ch_FactorEndMessage);
            this.Controls.Add(this.Txt_FactorFirstMessage);
            this.Controls.Add(this.Ch_FactorFirstMessage);
            this.Controls.Add(this.Txt_ShopName);
            this.Controls.Add(this.Ch_ShopName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Win_FactorScale";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "تنظیمات فاکتور چاپی ترازو";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
