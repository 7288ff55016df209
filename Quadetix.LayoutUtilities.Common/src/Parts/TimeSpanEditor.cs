/*
 * Edits a TimeSpan property through a time-of-day picker shown as a drop-down. EditValue places
 * the current span on today's date, blocks until the picker loses focus and closes the drop-down,
 * then rebuilds a span from the picker's hour, minute and second.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;

namespace Quadetix.LayoutUtilities.Common.Parts
{
    /// <summary>
    /// デザイナで、TimeSpan型のプロパティに GUI でアクセスするためのエディタです。
    /// </summary>
    public class TimeSpanEditor :
        System.Drawing.Design.UITypeEditor
    {
        /// <summary>
        /// TimeSpanエディタに使用するコントロール
        /// </summary>
        protected DateTimePicker timePicker;
        /// <summary>
        /// Set at the start of each edit and cleared after it; the Leave handler uses it to close
        /// the drop-down.
        /// </summary>
        private IWindowsFormsEditorService edSvc;

        /// <summary>
        /// インスタンスを初期化します
        /// </summary>
        public TimeSpanEditor()
        {
            this.timePicker = new DateTimePicker();
            this.timePicker.Format = DateTimePickerFormat.Time;
            // Spin buttons are shown instead of a calendar, since only the time of day is edited.
            this.timePicker.ShowUpDown = true;
            this.timePicker.Dock = System.Windows.Forms.DockStyle.Fill;

            // The drop-down stays open while the user spins values and closes once focus leaves
            // the picker.
            this.timePicker.Leave += new EventHandler(timePicker_Leave);
        }

        /// <summary>
        /// 選択が確定された時のイベント
        /// </summary>
        protected void timePicker_Leave(object sender, EventArgs e)
        {
            // Ends the blocked DropDownControl call in EditValue, which then reads the picker's
            // time.
            edSvc.CloseDropDown();
        }

        /// <summary>
        /// ドロップダウンUIを提供する必要があることを示します。
        /// </summary>
        /// <param name="context">ITypeDescriptorContext</param>
        /// <returns>UITypeEditorEditStyle</returns>
        public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        /// <summary>
        /// 値を編集し、変更後の値を返します。
        /// </summary>
        /// <param name="context">ITypeDescriptorContext</param>
        /// <param name="provider">IServiceProvider</param>
        /// <param name="value">値</param>
        /// <returns>変更後の値</returns>
        public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, System.IServiceProvider provider, object value)
        {
            edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
            if (edSvc != null)
            {
                // Input that is not a TimeSpan starts the picker at midnight and is replaced by a
                // TimeSpan on return.
                TimeSpan timespan = new TimeSpan();
                if (value is TimeSpan)
                {
                    timespan = (TimeSpan)value;
                }

                // 本日の日付に指定時刻を設定
                DateTime now = DateTime.Now;
                // Only hours, minutes and seconds are carried over: a span of 1 day 2:30:15.5
                // shows as 02:30:15, dropping the day and the milliseconds.
                this.timePicker.Value = new DateTime(
                    now.Year, now.Month, now.Day, timespan.Hours, timespan.Minutes, timespan.Seconds);

                edSvc.DropDownControl(this.timePicker);
                edSvc = null;

                now = this.timePicker.Value;
                // The result is under 24 hours and has no fractional seconds, whatever span came
                // in.
                value = new TimeSpan(now.Hour, now.Minute, now.Second);
            }

            // Without the edit service the value is returned exactly as given.
            return value;
        }
    }
}
