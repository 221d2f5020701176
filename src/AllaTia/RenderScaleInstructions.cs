/*
 * Each public method pairs one setting change with its own method name, taken by nameof, as the
 * instruction name, and with a title for the success message, then hands the values to
 * SendInstruction. SendInstruction finds the scale in MainWindow's static list, so that list has
 * to be loaded before any call. It opens a fresh connection per instruction, writes one line,
 * reads one answer line and turns it into a BaseResponseViewModel. Callers that need several
 * instructions call several methods in turn, each on its own connection.
 */
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using ViewModel.ViewModels;

namespace AllaTia
{
    /// <summary>
    /// Builds each instruction for the scale at the given index of the scale list and sends it over
    /// TCP: one line of the instruction name and its values separated by TAB, answered by "OK" or
    /// "ERR" TAB reason. A connection that fails throws; the dialogs catch it.
    /// </summary>
    public static class RenderScaleInstructions
    {
        /// <summary>
        /// The six flags travel in this fixed order; for example true, false, true, true, true,
        /// false becomes "SetAccessForMdsScale", then 1 0 1 1 1 0, each field after a TAB.
        /// </summary>
        public static BaseResponseViewModel SetAccessForMdsScale(int HostScaleId, bool MainSetting, bool KeyboardDigitSetting, bool GoodMemorySetting, bool ShopNameSetting, bool DateClockSetting, bool DivisionSetting)
        {
            return SendInstruction(HostScaleId, "سطح دسترسی", nameof(SetAccessForMdsScale), MainSetting, KeyboardDigitSetting, GoodMemorySetting, ShopNameSetting, DateClockSetting, DivisionSetting);
        }

        /// <summary>
        /// The new-protocol scale takes its access settings as four separate instructions, this one
        /// and the three below.
        /// </summary>
        public static BaseResponseViewModel SetAccessSettingForPlusScale(int HostScaleId, bool MainSetting)
        {
            return SendInstruction(HostScaleId, "دسترسی تنظیمات اصلی", nameof(SetAccessSettingForPlusScale), MainSetting);
        }

        public static BaseResponseViewModel SetAccessKeyboardForPlusScale(int HostScaleId, bool KeyboardDigitSetting)
        {
            return SendInstruction(HostScaleId, "دسترسی صفحه کلید", nameof(SetAccessKeyboardForPlusScale), KeyboardDigitSetting);
        }

        public static BaseResponseViewModel SetAccessGoodForPlusScale(int HostScaleId, bool GoodMemorySetting)
        {
            return SendInstruction(HostScaleId, "دسترسی تغییر کالا", nameof(SetAccessGoodForPlusScale), GoodMemorySetting);
        }

        public static BaseResponseViewModel SetAccessReportVOperationForPlusScale(int HostScaleId, bool ReportSetting, bool OperationSetting)
        {
            return SendInstruction(HostScaleId, "دسترسی گزارشات و عملیات", nameof(SetAccessReportVOperationForPlusScale), ReportSetting, OperationSetting);
        }

        /// <summary>
        /// The shop name is sent as a single text field.
        /// </summary>
        public static BaseResponseViewModel SetShopNameForPlusScale(int HostScaleId, string ShopName)
        {
            return SendInstruction(HostScaleId, "نام فروشگاه", nameof(SetShopNameForPlusScale), ShopName);
        }

        public static BaseResponseViewModel SetFactorFirstMessageForPlusScale(int HostScaleId, string FactorFirstMessage)
        {
            return SendInstruction(HostScaleId, "پیام ابتدای فاکتور", nameof(SetFactorFirstMessageForPlusScale), FactorFirstMessage);
        }

        public static BaseResponseViewModel SetFactorEndMessageForPlusScale(int HostScaleId, string FactorEndMessage)
        {
            return SendInstruction(HostScaleId, "پیام انتهای فاکتور", nameof(SetFactorEndMessageForPlusScale), FactorEndMessage);
        }

        /// <summary>
        /// The old protocol sets both texts in one instruction: shop name first, then the end
        /// message.
        /// </summary>
        public static BaseResponseViewModel SetShopNameAndLastMessageForMdsScale(int HostScaleId, string ShopName, string FactorEndMessage)
        {
            return SendInstruction(HostScaleId, "نام فروشگاه و پیام انتهای فاکتور", nameof(SetShopNameAndLastMessageForMdsScale), ShopName, FactorEndMessage);
        }

        /// <summary>
        /// The title carries the slot number, so the success message names the slot. The fields are
        /// slot, active flag, name after GetGoodNameByTypeScale, unit price, state value and
        /// barcode, in that order.
        /// </summary>
        public static BaseResponseViewModel SetMemoryGood(int HostScaleId, GetMemoryGoodDataViewModel MemoryGood)
        {
            return SendInstruction(HostScaleId, "کالای حافظه شماره " + MemoryGood.MemoryNumber, nameof(SetMemoryGood),
                MemoryGood.MemoryNumber, MemoryGood.IsMemoryActive, StaticMethod.GetGoodNameByTypeScale(MemoryGood.GoodName),
                MemoryGood.GoodUnitPrice, MemoryGood.GoodStateValue, MemoryGood.GoodBarcode);
        }

        /// <summary>
        /// Flags travel as 1 or 0, every other value as its text.
        /// </summary>
        private static BaseResponseViewModel SendInstruction(int HostScaleId, string Title, string InstructionName, params object[] Values)
        {
            // HostScaleId must be a valid index into the loaded list; host and port are read at
            // call time, so changes made to the list later apply to the next send.
            var scale = RahTarazu.MainWindow._calbevanScale.calbevanScales[HostScaleId];
            // The instruction name comes first and every value follows in argument order, joined
            // by TAB; numbers and strings go as their ToString text.
            string Line = string.Join("\t", new[] { InstructionName }.Concat(Values.Select(v => v is bool ? ((bool)v ? "1" : "0") : v.ToString())));
            string Answer;
            // The TcpClient constructor connects immediately, and the using closes the connection
            // after the single answer is read.
            using (var Client = new TcpClient(scale.Host, scale.Port))
            {
                var Stream = Client.GetStream();
                // UTF8Encoding(false) writes no byte-order mark, so the line starts with the
                // instruction name itself. The writer is not disposed, so Flush is what actually
                // sends the line before the read.
                var Writer = new StreamWriter(Stream, new UTF8Encoding(false));
                Writer.Write(Line + "\n");
                Writer.Flush();
                // ReadLine waits for one answer line; if the scale closes without sending one, it
                // returns null, which becomes an empty string and so a failure with an empty
                // message.
                Answer = new StreamReader(Stream, Encoding.UTF8).ReadLine() ?? string.Empty;
            }
            // Only the exact text "OK" counts as success.
            if (Answer == "OK")
                return new BaseResponseViewModel { Success = true, Message = Title + " در ترازوی " + scale.ModelName + " ثبت شد" };
            // "ERR" followed by TAB and "keyboard locked" yields the message "keyboard locked",
            // since the four characters before it are skipped; any other answer is passed on whole
            // as the message.
            return new BaseResponseViewModel { Success = false, Message = Answer.StartsWith("ERR\t") ? Answer.Substring(4) : Answer };
        }
    }
}
