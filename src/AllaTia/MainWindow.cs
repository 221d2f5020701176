/*
 * Loads the scale list from Scales.xml in the program folder into a static field, which
 * RenderScaleInstructions also reads to find each scale's host and port. Every combo item is added
 * in list order, so the selected index serves as the scale id passed to each dialog and to the
 * logging. Each button opens a modal dialog for that id, and the handlers hooked to the dialog's
 * events turn every reported BaseResponseViewModel into one row of a BindingList bound to the
 * grid. The access button chooses between two dialogs by the scale's isNewProtocol flag.
 */
using AllaTia;
using AllaTia.Forms;
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using ViewModel.ViewModels;

namespace RahTarazu
{
    /// <summary>
    /// Lists the scales of Scales.xml, opens the dialogs for the picked scale and keeps one row for
    /// every result they report.
    /// </summary>
    public class MainWindow : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label Lb_Scale;
        private ComboBox Cmb_Scale;
        private Button Btn_Access;
        private Button Btn_FactorScale;
        private Button Btn_MemoryGood;
        private DataGridView Dgv_ScaleInstructionResult;
        /// <summary>
        /// Static so that instruction sending can look a scale up by index alone; it is replaced
        /// each time a MainWindow is built, and every send reads it at call time.
        /// </summary>
        public static CalbevanScaleList _calbevanScale;
        /// <summary>
        /// A BindingList notifies the bound grid of each Add, so new rows appear without rebinding.
        /// </summary>
        private BindingList<GetScaleInstructionResultResponseViewModel> _scaleInstructionResults { get; set; }

        public MainWindow()
        {
            InitializeComponent();
            // File.OpenRead throws if Scales.xml is missing, and XmlSerializer throws on malformed
            // XML, so the window cannot be built without a readable list.
            _calbevanScale = CalbevanScaleList.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Scales.xml"));
            foreach (var scale in _calbevanScale.calbevanScales)
                Cmb_Scale.Items.Add(scale.ModelName + " (" + scale.Host + ":" + scale.Port + ")");
            // With an empty list nothing is selected and SelectedIndex stays -1.
            if (Cmb_Scale.Items.Count > 0)
                Cmb_Scale.SelectedIndex = 0;
            _scaleInstructionResults = new BindingList<GetScaleInstructionResultResponseViewModel>();
            Dgv_ScaleInstructionResult.DataSource = _scaleInstructionResults;
        }

        private void MainWindow_Load(object sender, EventArgs e)
        {
            // The grid makes its columns once it is bound, so their Persian titles are set here.
            string[] HeaderTexts = { "ردیف", "عنوان", "پیام", "مدل ترازو", "آدرس ترازو", "ساعت", "تاریخ" };
            // Titles are set by position, so they follow the column order the grid derives from
            // the bound view model's properties; column 2 is the message, which takes the spare
            // width.
            for (int i = 0; i < HeaderTexts.Length; i++)
                Dgv_ScaleInstructionResult.Columns[i].HeaderText = HeaderTexts[i];
            Dgv_ScaleInstructionResult.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        private void Btn_Access_Click(object sender, EventArgs e)
        {
            // Captured once so the lambdas below log against the scale the dialog was opened for.
            int HostScaleId = Cmb_Scale.SelectedIndex;
            if (_calbevanScale.calbevanScales[HostScaleId].isNewProtocol)
            {
                // The event handlers run while the modal dialog is open, and the using disposes
                // the dialog once ShowDialog returns.
                using (var Win = new Win_Access_Plus(HostScaleId))
                {
                    Win.SetAccess += (s, r) => AddScaleInstructionResult(HostScaleId, "سطح دسترسی", r);
                    Win.ShowDialog(this);
                }
            }
            else
            {
                using (var Win = new Win_Access_Mds(HostScaleId))
                {
                    Win.SetAccess += (s, r) => AddScaleInstructionResult(HostScaleId, "سطح دسترسی", r);
                    Win.ShowDialog(this);
                }
            }
        }

        private void Btn_FactorScale_Click(object sender, EventArgs e)
        {
            int HostScaleId = Cmb_Scale.SelectedIndex;
            using (var Win = new Win_FactorScale(HostScaleId))
            {
                // One dialog can raise all three events, so a single visit can add up to three
                // rows, each with its own title.
                Win.SetShopName += (s, r) => AddScaleInstructionResult(HostScaleId, "نام فروشگاه", r);
                Win.SetFactorFirstMessage += (s, r) => AddScaleInstructionResult(HostScaleId, "پیام ابتدای فاکتور", r);
                Win.SetFactorEndMessage += (s, r) => AddScaleInstructionResult(HostScaleId, "پیام انتهای فاکتور", r);
                Win.ShowDialog(this);
            }
        }

        private void Btn_MemoryGood_Click(object sender, EventArgs e)
        {
            int HostScaleId = Cmb_Scale.SelectedIndex;
            using (var Win = new Win_MemoryGood(HostScaleId))
            {
                Win.SetMemory += (s, r) => AddScaleInstructionResult(HostScaleId, "حافظه کالا", r);
                Win.ShowDialog(this);
            }
        }

        /// <summary>
        /// Index is the count before the Add plus one, so an empty list gives 1 and a list of three
        /// rows gives 4; the address is written as host:port, the same form as the combo items.
        /// </summary>
        private void AddScaleInstructionResult(int HostScaleId, string Title, BaseResponseViewModel Response)
        {
            var scale = _calbevanScale.calbevanScales[HostScaleId];
            _scaleInstructionResults.Add(new GetScaleInstructionResultResponseViewModel
            {
                Index = _scaleInstructionResults.Count + 1,
                Title = Title,
                Message = Response.Message,
                ModelName = scale.ModelName,
                HostScale = scale.Host + ":" + scale.Port,
                Hour = StaticMethod.GetHourNow(true, false),
                Date = StaticMethod.GetTodayPersianDate()
            });
        }

        /// <summary>
        /// Disposes the designer container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: right-to-left combo and grid, the three buttons wired to their click
        /// handlers, and Load wired to set the column titles.
        /// </summary>
        private void InitializeComponent()
        {
            this.Lb_Scale = new System.Windows.Forms.Label();
            this.Cmb_Scale = new System.Windows.Forms.ComboBox();
            this.Btn_Access = new System.Windows.Forms.Button();
            this.Btn_FactorScale = new System.Windows.Forms.Button();
            this.Btn_MemoryGood = new System.Windows.Forms.Button();
            this.Dgv_ScaleInstructionResult = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.Dgv_ScaleInstructionResult)).BeginInit();
            this.SuspendLayout();
            // 
            // Lb_Scale
            // 
            this.Lb_Scale.AutoSize = true;
            this.Lb_Scale.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.Lb_Scale.Location = new System.Drawing.Point(680, 15);
            this.Lb_Scale.Name = "Lb_Scale";
            this.Lb_Scale.Size = new System.Drawing.Size(50, 16);
            this.Lb_Scale.TabIndex = 0;
            this.Lb_Scale.Text = ":  ترازو";
            // 
            // Cmb_Scale
            // 
            this.Cmb_Scale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_Scale.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Cmb_Scale.Location = new System.Drawing.Point(430, 12);
            this.Cmb_Scale.Name = "Cmb_Scale";
            this.Cmb_Scale.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Cmb_Scale.Size = new System.Drawing.Size(240, 21);
            this.Cmb_Scale.TabIndex = 1;
            // 
            // Btn_Access
            // 
            this.Btn_Access.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn_Access.Location = new System.Drawing.Point(290, 9);
            this.Btn_Access.Name = "Btn_Access";
            this.Btn_Access.Size = new System.Drawing.Size(130, 27);
            this.Btn_Access.TabIndex = 2;
            this.Btn_Access.Text = "سطح دسترسی";
            this.Btn_Access.UseVisualStyleBackColor = true;
            this.Btn_Access.Click += new System.EventHandler(this.Btn_Access_Click);
            // 
            // Btn_FactorScale
            // 
            this.Btn_FactorScale.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn_FactorScale.Location = new System.Drawing.Point(150, 9);
            this.Btn_FactorScale.Name = "Btn_FactorScale";
            this.Btn_FactorScale.Size = new System.Drawing.Size(130, 27);
            this.Btn_FactorScale.TabIndex = 3;
            this.Btn_FactorScale.Text = "فاکتور چاپی";
            this.Btn_FactorScale.UseVisualStyleBackColor = true;
            this.Btn_FactorScale.Click += new System.EventHandler(this.Btn_FactorScale_Click);
            // 
            // Btn_MemoryGood
            // 
            this.Btn_MemoryGood.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn_MemoryGood.Location = new System.Drawing.Point(10, 9);
            this.Btn_MemoryGood.Name = "Btn_MemoryGood";
            this.Btn_MemoryGood.Size = new System.Drawing.Size(130, 27);
            this.Btn_MemoryGood.TabIndex = 4;
            this.Btn_MemoryGood.Text = "حافظه کالا";
            this.Btn_MemoryGood.UseVisualStyleBackColor = true;
            this.Btn_MemoryGood.Click += new System.EventHandler(this.Btn_MemoryGood_Click);
            // 
            // Dgv_ScaleInstructionResult
            // 
            this.Dgv_ScaleInstructionResult.AllowUserToAddRows = false;
            this.Dgv_ScaleInstructionResult.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.Dgv_ScaleInstructionResult.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Dgv_ScaleInstructionResult.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Dgv_ScaleInstructionResult.Location = new System.Drawing.Point(10, 48);
            this.Dgv_ScaleInstructionResult.Name = "Dgv_ScaleInstructionResult";
            this.Dgv_ScaleInstructionResult.ReadOnly = true;
            this.Dgv_ScaleInstructionResult.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Dgv_ScaleInstructionResult.Size = new System.Drawing.Size(720, 340);
            this.Dgv_ScaleInstructionResult.TabIndex = 5;
            // 
            // MainWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(740, 398);
            this.Controls.Add(this.Dgv_ScaleInstructionResult);
            this.Controls.Add(this.Btn_MemoryGood);
            this.Controls.Add(this.Btn_FactorScale);
            this.Controls.Add(this.Btn_Access);
            this.Controls.Add(this.Cmb_Scale);
            this.Controls.Add(this.Lb_Scale);
            this.Name = "MainWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "تنظیمات ترازوهای شبکه";
            this.Load += new System.EventHandler(this.MainWindow_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Dgv_ScaleInstructionResult)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
