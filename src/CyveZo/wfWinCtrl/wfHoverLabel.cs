/*
 * A Label that switches between two colour pairs, one while the mouse hovers over it and one after
 * the mouse leaves. The constructor applies the leave pair. The four properties only store
 * colours, which take effect at the next hover or leave event.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CyveZo.wfWinCtrl
{
    [System.ComponentModel.DesignerCategory("Code")]
    public class wfHoverLabel : Label
    {
        // 内部变量声明
        Color color_LeaveForeColor = Color.Black;
        Color color_LeaveBackColor = Color.Transparent;

        Color color_HoverForeColor = Color.Blue;
        Color color_HoverBackColor = Color.Transparent;

        // 初始化组件
        public wfHoverLabel()
        {
            // The control starts in its leave state. Changing LeaveForeColor later does not
            // recolour it until the mouse next leaves.
            base.ForeColor = color_LeaveForeColor;
            base.BackColor = color_LeaveBackColor;
        }

        // 属性处理程序
        public Color LeaveForeColor
        {
            get
            {
                return color_LeaveForeColor;
            }
            set
            {
                color_LeaveForeColor = value;
            }
        }

        public Color LeaveBackColor
        {
            get
            {
                return color_LeaveBackColor;
            }
            set
            {
                color_LeaveBackColor = value;
            }
        }

        public Color HoverForeColor
        {
            get
            {
                return color_HoverForeColor;
            }
            set
            {
                color_HoverForeColor = value;
            }
        }

        public Color HoverBackColor
        {
            get
            {
                return color_HoverBackColor;
            }
            set
            {
                color_HoverBackColor = value;
            }
        }

        // 事件处理程序
        protected override void OnMouseLeave(EventArgs e)
        {
            base.BackColor = color_LeaveBackColor;
            base.ForeColor = color_LeaveForeColor;
            base.OnMouseLeave(e);
        }
        /// <summary>
        /// The hover event fires after the pointer rests on the control, not when it enters, so the
        /// colour change lags the pointer. The colours are set before the base handler runs, so
        /// subscribers already see the hover colours.
        /// </summary>
        protected override void OnMouseHover(EventArgs e)
        {
            base.BackColor = color_HoverBackColor;
            base.ForeColor = color_HoverForeColor;
            base.OnMouseHover(e);
        }
    }
}
