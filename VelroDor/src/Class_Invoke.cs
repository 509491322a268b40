/*
 * Moves Windows Forms control updates from worker threads onto the thread that owns the form. Each
 * public method checks InvokeRequired and, when called off that thread, wraps itself in a matching
 * delegate and passes the same arguments to Form.Invoke. The repeated call then runs on the UI
 * thread, where the check is false and the property is set directly. Form.Invoke is synchronous,
 * so the calling thread waits until the update finishes, and an exception thrown on the UI thread
 * comes back to the caller. The only state is a string buffer used by cb_InvokeSelectIndexPos to
 * search combo box items for an ID.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
//====================================
namespace VelroDor
{
    /// <summary>
    /// Keeps no reference to any form. Every call passes the form whose thread does the work, so
    /// one instance can serve several forms.
    /// </summary>
    public class Class_Invoke
    {
        /// <summary>
        /// Holds a copy of the combo box items while cb_InvokeSelectIndexPos searches them. Its
        /// length always equals iMaxBuf, and it is only read or written inside that method's
        /// UI-thread branch and in the constructor.
        /// </summary>
        string[] strBuf;
        /// <summary>
        /// Only grows: cb_InvokeSelectIndexPos raises it to a longer item count and nothing lowers
        /// it. Clear_Buffer trusts it as the array length.
        /// </summary>
        int iMaxBuf;
      

        
        public Class_Invoke()
        {
            // Starting capacity of the scratch buffer. cb_InvokeSelectIndexPos grows it to hold a
            // longer combo box.
            iMaxBuf = 50;
            strBuf = new string[iMaxBuf];
            //--------------
            Clear_Buffer();
        }

        //*******************
        //Buffer 清空
        //*******************
        void Clear_Buffer()
        {
            // Loops to iMaxBuf rather than strBuf.Length, so it depends on the two being kept
            // equal by the constructor and by the growth step in cb_InvokeSelectIndexPos.
            for (int i = 0; i < iMaxBuf; i++)
            {
                strBuf[i] = "";
            }
        }
        //=========================ToolStripMenuItem  InvokeEnable Start=========================
        delegate void ToolStripMenuItem_InvokeCallback(Form f, ToolStripMenuItem fwToolStripMenuItem, bool bStatus);
        /// <summary>
        /// Checks InvokeRequired on the form, not the menu item, because a ToolStripMenuItem is not
        /// a Control and has no InvokeRequired of its own.
        /// </summary>
        public void ToolStripMenuItem_Enable(Form f, ToolStripMenuItem fwToolStripMenuItem, bool bStatus)
        {
            if (f.InvokeRequired)
            {
                // The delegate points back at this same method. The call made through Invoke takes
                // the else branch, so it recurses only once.
                ToolStripMenuItem_InvokeCallback d = new ToolStripMenuItem_InvokeCallback(ToolStripMenuItem_Enable);
                // Blocks the worker thread until the UI thread has set Enabled.
                f.Invoke(d, new object[] { f, fwToolStripMenuItem, bStatus });
            }
            else
            {
                fwToolStripMenuItem.Enabled = bStatus;
            }
        }
        //=========================ToolStripMenuItem  InvokeEnable Stop=========================



        //=============================================================
        /// <summary>
        /// 滑鼠功能
        /// </summary>
        delegate void Cursor_InvokCallback(Form f, int iType);
        /// <summary>
        /// Sets the cursor of the form itself. CURSOR_TYPE.iDefault gives the arrow and
        /// CURSOR_TYPE.iWait the hourglass; any other value leaves the cursor as it is, since the
        /// switch has no default branch.
        /// </summary>
        public void Cursor_Invoke(Form f, int iType)
        {
            if (f.InvokeRequired)
            {
                Cursor_InvokCallback d = new Cursor_InvokCallback(Cursor_Invoke);
                f.Invoke(d, new object[] { f, iType });
            }
            else
            {
                switch (iType)
                {
                    case CURSOR_TYPE.iDefault:
                        f.Cursor = Cursors.Default;
                        break;
                    case CURSOR_TYPE.iWait:
                        f.Cursor = Cursors.WaitCursor;
                        break;




                }
            }
        }


        //=============================================================
        delegate void gb_InvokeVisibleCallback(Form f, GroupBox tbObject, bool bVisible);
        public void gb_InvokeVisible(Form f, GroupBox tbObject, bool bVisible)
        {
            // From here on, the check is made on the control while the marshalling goes through f.
            // The control is expected to belong to f's UI thread, so that after the Invoke its
            // InvokeRequired is false.
            if (tbObject.InvokeRequired)
            {
                gb_InvokeVisibleCallback d = new gb_InvokeVisibleCallback(gb_InvokeVisible);
                f.Invoke(d, new object[] { f, tbObject, bVisible });
            }
            else
            {
                tbObject.Visible = bVisible;
            }
        }

        //groupbox
        //==========================
        //設定 gb Text
        //==========================
        delegate void gb_InvokTextCallback(Form f, GroupBox tbObject, string strMsg);
        /// <summary>
        /// Replaces the group box caption as a whole; it does not append to it.
        /// </summary>
        public void gb_InvokeText(Form f, GroupBox tbObject, string strMsg)
        {
            if (tbObject.InvokeRequired)
            {
                gb_InvokTextCallback d = new gb_InvokTextCallback(gb_InvokeText);
                f.Invoke(d, new object[] { f, tbObject, strMsg });
            }
            else
            {
                tbObject.Text = strMsg;
            }
        }


        //==========================
        //設定 gb Enable
        //==========================
        delegate void gb_InvokEnableCallback(Form f, GroupBox tbObject, bool bEnabled);
        /// <summary>
        /// Disabling a GroupBox also disables the controls it contains, even though each child's
        /// own Enabled property keeps its value.
        /// </summary>
        public void gb_InvokeEnable(Form f, GroupBox tbObject, bool bEnabled)
        {
            if (tbObject.InvokeRequired)
            {
                gb_InvokEnableCallback d = new gb_InvokEnableCallback(gb_InvokeEnable);
                f.Invoke(d, new object[] { f, tbObject, bEnabled });
            }
            else
            {
                tbObject.Enabled = bEnabled;
            }
        }

        //Check
        //==========================
        //設定 chkbox Check
        //==========================
        delegate void ChkBox_InvokCheckCallback(Form f, CheckBox tbObject, bool bChecked);
        /// <summary>
        /// Setting Checked to a new value raises the check box's CheckedChanged event on the UI
        /// thread, inside this call, before the worker resumes.
        /// </summary>
        public void ChkBox_InvokeCheck(Form f, CheckBox tbObject, bool bChecked)
        {
            if (tbObject.InvokeRequired)
            {
                ChkBox_InvokCheckCallback d = new ChkBox_InvokCheckCallback(ChkBox_InvokeCheck);
                f.Invoke(d, new object[] { f, tbObject, bChecked });
            }
            else
            {
                tbObject.Checked = bChecked;
            }
        }

        //==========================
        //設定 chkbox Text
        //==========================
        delegate void ChkBox_InvokTextCallback(Form f, CheckBox tbObject, string strText);
        public void ChkBox_InvokeText(Form f, CheckBox tbObject, string strText)
        {
            if (tbObject.InvokeRequired)
            {
                ChkBox_InvokTextCallback d = new ChkBox_InvokTextCallback(ChkBox_InvokeText);
                f.Invoke(d, new object[] { f, tbObject, strText });
            }
            else
            {
                tbObject.Text = strText;
            }
        }

        //Button
        //==========================
        //設定Button Enable
        //==========================
        delegate void btn_InvokEnableCallback(Form f, Button tbObject, bool bEnabled);
        /// <summary>
        /// Waits for the change to be applied before returning, so a worker can disable a button
        /// and then start work without the user clicking it again in between.
        /// </summary>
        public void btn_InvokeEnable(Form f, Button tbObject, bool bEnabled)
        {
            if (tbObject.InvokeRequired)
            {
                btn_InvokEnableCallback d = new btn_InvokEnableCallback(btn_InvokeEnable);
                f.Invoke(d, new object[] { f, tbObject, bEnabled });
            }
            else
            {
                tbObject.Enabled = bEnabled;
            }
        }




        //==========================
        //設定 Tabcontrol Enable
        //==========================
        delegate void tbctrl_InvokEnableCallback(Form f, TabControl tbObject, bool bEnabled);
        /// <summary>
        /// Disabling the TabControl makes its pages and their controls unusable too, without
        /// changing their own Enabled flags.
        /// </summary>
        public void tbctrl_InvokeEnable(Form f, TabControl tbObject, bool bEnabled)
        {
            if (tbObject.InvokeRequired)
            {
                tbctrl_InvokEnableCallback d = new tbctrl_InvokEnableCallback(tbctrl_InvokeEnable);
                f.Invoke(d, new object[] { f, tbObject, bEnabled });
            }
            else
            {
                tbObject.Enabled = bEnabled;
            }
        }



        //==========================
        //設定 TextBox Enable
        //==========================
        delegate void tb_InvokEnableCallback(Form f, TextBox tbObject, bool bEnabled);
        public void tb_InvokeEnable(Form f, TextBox tbObject, bool bEnabled)
        {
            if (tbObject.InvokeRequired)
            {
                tb_InvokEnableCallback d = new tb_InvokEnableCallback(tb_InvokeEnable);
                f.Invoke(d, new object[] { f, tbObject, bEnabled });
            }
            else
            {
                tbObject.Enabled = bEnabled;
            }
        }



        //==========================
        //顯示lbl Msg
        //==========================
        delegate void lbl_InvokCallback(Form f, Label tbObject, string strMsg);
        /// <summary>
        /// Replaces the label's text; the text may be empty.
        /// </summary>
        public void lbl_InvokeMsg(Form f, Label tbObject, string strMsg)
        {
            if (tbObject.InvokeRequired)
            {
                lbl_InvokCallback d = new lbl_InvokCallback(lbl_InvokeMsg);
                f.Invoke(d, new object[] { f, tbObject, strMsg });
            }
            else
            {
                tbObject.Text = strMsg;
            }
        }
        //==========================
        //設定 lbl ForeColor
        //==========================
        delegate void lbl_InvokColorCallback(Form f, Label tbObject, Color cColor);
        /// <summary>
        /// Shares lbl_InvokColorCallback with lbl_InvokeBackColor, since both take a form, a label
        /// and a Color.
        /// </summary>
        public void lbl_InvokeForeColor(Form f, Label tbObject, Color cColor)
        {
            if (tbObject.InvokeRequired)
            {
                lbl_InvokColorCallback d = new lbl_InvokColorCallback(lbl_InvokeForeColor);
                f.Invoke(d, new object[] { f, tbObject, cColor });
            }
            else
            {
                tbObject.ForeColor = cColor;
            }
        }
        //==========================
        //設定 BackColor
        //==========================
        public void lbl_InvokeBackColor(Form f, Label tbObject, Color cColor)
        {
            if (tbObject.InvokeRequired)
            {
                // Reuses the ForeColor delegate type; only the target method differs, so the
                // marshalled call still reaches BackColor.
                lbl_InvokColorCallback d = new lbl_InvokColorCallback(lbl_InvokeBackColor);
                f.Invoke(d, new object[] { f, tbObject, cColor });
            }
            else
            {
                tbObject.BackColor = cColor;
            }
        }
        //==========================
        //設定 label Enable
        //==========================
        delegate void lbl_InvokEnableCallback(Form f, Label tbObject, bool bEnabled);
        /// <summary>
        /// A disabled label is drawn greyed, so this changes how it looks rather than how it
        /// responds to input.
        /// </summary>
        public void lbl_InvokeEnable(Form f, Label tbObject, bool bEnabled)
        {
            if (tbObject.InvokeRequired)
            {
                lbl_InvokEnableCallback d = new lbl_InvokEnableCallback(lbl_InvokeEnable);
                f.Invoke(d, new object[] { f, tbObject, bEnabled });
            }
            else
            {
                tbObject.Enabled = bEnabled;
            }
        }
        //==========================
        //設定 TextBox Message
        //==========================
        delegate void tb_InvokeCallback(Form f, TextBox tbObject, String strTxt);
        /// <summary>
        /// Setting Text replaces the whole content and raises TextChanged on the UI thread.
        /// </summary>
        public void tb_InvokeText(Form f, TextBox tbObject, String strTxt)
        {
            if (tbObject.InvokeRequired)
            {
                tb_InvokeCallback d = new tb_InvokeCallback(tb_InvokeText);
                f.Invoke(d, new object[] { f, tbObject, strTxt });
            }
            else
            {
                tbObject.Text = strTxt;
            }
        }



        //==========================
        //設定 Combobox select  
        //==========================
        delegate void cb_InvokeSelectIndexCallback(Form f, ComboBox tbObject, int iID);
        /// <summary>
        /// Selects the first item whose text before the first '-' equals iID in decimal once
        /// trimmed. With items "3 - Feeder" and "12 - Press" and iID 12: the first gives "3" and is
        /// skipped; the second gives "12" and becomes SelectedIndex 1. Items with no '-' are
        /// skipped. If nothing matches, the selection stays as it was. The comparison is of
        /// strings, so "012 - X" does not match 12, and a negative ID never matches, because its
        /// own '-' comes first.
        /// </summary>
        public void cb_InvokeSelectIndexPos(Form f, ComboBox cbObject, int iID)
        {
            if (cbObject.InvokeRequired)
            {
                cb_InvokeSelectIndexCallback d = new cb_InvokeSelectIndexCallback(cb_InvokeSelectIndexPos);
                f.Invoke(d, new object[] { f, cbObject, iID });
            }
            else
            {
                string strText;
                int pos;
                string strID;


                // Grows the buffer when the list holds more than 50 items, for example, so that
                // CopyTo has room. The new array starts all null, and Clear_Buffer then fills it.
                if (cbObject.Items.Count > iMaxBuf)
                {
                    iMaxBuf = cbObject.Items.Count;
                    strBuf = new string[iMaxBuf];
                }
                // Fills every slot with "" before the copy. Only the first Items.Count slots are
                // read afterwards.
                Clear_Buffer();
                // The copy goes into a string array, so it expects string items, such as those
                // that cb_InvokeItemAdd adds.
                cbObject.Items.CopyTo(strBuf, 0);
                for (int i = 0; i < cbObject.Items.Count; i++)
                {
                    strText = strBuf[i];
                    pos = strText.IndexOf("-");
                    if (pos < 0)
                        continue;
                    strID = strText.Substring(0, pos).Trim();
                    if (strID == Convert.ToString(iID))
                    {
                        // Setting SelectedIndex raises SelectedIndexChanged when the index
                        // changes. The break stops the search at the first matching ID.
                        cbObject.SelectedIndex = i;
                        break;
                    }
                }
            }
        }



        //==========================
        //設定 Combobox Visible   
        //==========================
        delegate void cb_InvokeVisibleCallback(Form f, ComboBox tbObject, bool bVisible);
        /// <summary>
        /// Hiding the combo box does not change its items or its selection.
        /// </summary>
        public void cb_InvokeVisible(Form f, ComboBox tbObject, bool bVisible)
        {
            if (tbObject.InvokeRequired)
            {
                cb_InvokeVisibleCallback d = new cb_InvokeVisibleCallback(cb_InvokeVisible);
                f.Invoke(d, new object[] { f, tbObject, bVisible });
            }
            else
            {
                tbObject.Visible = bVisible;
            }
        }
        //==========================
        //設定 Combobox select  
        //==========================
        delegate void cb_InvokeCallback(Form f, ComboBox tbObject, int iSelectIdx);
        /// <summary>
        /// Takes a position, not an ID. -1 clears the selection. An index outside the list throws
        /// ArgumentOutOfRangeException on the UI thread, and Invoke passes it back to the caller.
        /// </summary>
        public void cb_InvokeSelectIndex(Form f, ComboBox cbObject, int iSelectIdx)
        {
            if (cbObject.InvokeRequired)
            {
                cb_InvokeCallback d = new cb_InvokeCallback(cb_InvokeSelectIndex);
                f.Invoke(d, new object[] { f, cbObject, iSelectIdx });
            }
            else
            {
                cbObject.SelectedIndex = iSelectIdx;
            }
        }



        //==========================
        //清除 Combobox Items
        //==========================
        delegate void cb_InvokeResetCallback(Form f, ComboBox tbObject);
        /// <summary>
        /// Removing every item also resets SelectedIndex to -1. cb_InvokeItemAdd is then used to
        /// rebuild the list.
        /// </summary>
        public void cb_InvokeReset(Form f, ComboBox cbObject)
        {
            if (cbObject.InvokeRequired)
            {
                cb_InvokeResetCallback d = new cb_InvokeResetCallback(cb_InvokeReset);
                f.Invoke(d, new object[] { f, cbObject });
            }
            else
            {
                cbObject.Items.Clear();
            }
        }
        //==========================
        //加入 Combobox Item
        //==========================
        delegate void cb_InvokeItemAddCallback(Form f, ComboBox tbObject, string strItem);
        /// <summary>
        /// Adds at the end of the list, or in sorted order when the combo box is Sorted. Duplicates
        /// are not checked.
        /// </summary>
        public void cb_InvokeItemAdd(Form f, ComboBox cbObject, string strItem)
        {
            if (cbObject.InvokeRequired)
            {
                cb_InvokeItemAddCallback d = new cb_InvokeItemAddCallback(cb_InvokeItemAdd);
                f.Invoke(d, new object[] { f, cbObject, strItem });
            }
            else
            {
                cbObject.Items.Add(strItem);
            }
        }
        //==========================
        //設定 Combobox Enable
        //==========================
        delegate void cb_InvokeEnableCallback(Form f, ComboBox tbObject, bool bEnabled);
        /// <summary>
        /// Only affects input; the items and the selection stay as they are.
        /// </summary>
        public void cb_InvokeEnable(Form f, ComboBox cbObject, bool bEnabled)
        {
            if (cbObject.InvokeRequired)
            {
                cb_InvokeEnableCallback d = new cb_InvokeEnableCallback(cb_InvokeEnable);
                f.Invoke(d, new object[] { f, cbObject, bEnabled });
            }
            else
            {
                cbObject.Enabled = bEnabled;
            }
        }



        //==========================
        //設定 TextBox Visible
        //==========================
        delegate void tb_InvokeVisibleCallback(Form f, TextBox tbObject, bool bVisible);
        /// <summary>
        /// A hidden TextBox keeps its text, so tb_InvokeText can still fill it while it is hidden.
        /// </summary>
        public void tb_InvokeVisible(Form f, TextBox tbObject, bool bVisible)
        {
            if (tbObject.InvokeRequired)
            {
                tb_InvokeVisibleCallback d = new tb_InvokeVisibleCallback(tb_InvokeVisible);
                f.Invoke(d, new object[] { f, tbObject, bVisible });
            }
            else
            {
                tbObject.Visible = bVisible;
            }
        }

        //==========================
        //設定 lbl Visible
        //==========================
        delegate void lbl_InvokeVisibleCallback(Form f, Label lblObject, bool bVisible);
        /// <summary>
        /// Hiding a label frees no layout space unless the container arranges itself.
        /// </summary>
        public void lbl_InvokeVisible(Form f, Label lblObject, bool bVisible)
        {
            if (lblObject.InvokeRequired)
            {
                lbl_InvokeVisibleCallback d = new lbl_InvokeVisibleCallback(lbl_InvokeVisible);
                f.Invoke(d, new object[] { f, lblObject, bVisible });
            }
            else
            {
                lblObject.Visible = bVisible;
            }
        }

        //==========================
        //Thread message box
        //==========================
        delegate void ThreadMessageBoxCallback(Form f, String strTitle, String strMsg, MessageBoxButtons mbbButton, MessageBoxIcon mbiIcon, MessageBoxDefaultButton mbdbDefaultButton);
        /// <summary>
        /// Shows a modal box owned by f, so it stays in front of that form. Because Invoke is
        /// synchronous, the worker thread stays blocked until the user closes the box. The
        /// DialogResult is not returned, so which button was pressed never reaches the caller.
        /// </summary>
        public void ThreadMessageBox(Form f, String strTitle, String strMsg, MessageBoxButtons mbbButton, MessageBoxIcon mbiIcon, MessageBoxDefaultButton mbdbDefaultButton)
        {
            if (f.InvokeRequired)
            {
                ThreadMessageBoxCallback d = new ThreadMessageBoxCallback(ThreadMessageBox);
                f.Invoke(d, new object[] { f, strTitle, strMsg, mbbButton, mbiIcon, mbdbDefaultButton });
            }
            else
            {
                MessageBox.Show(f, strMsg, strTitle, mbbButton, mbiIcon, mbdbDefaultButton);
            }
        }

        delegate void Thread_ToolBarChange_EnabledCallback(bool boolStatus, params int[] intIndex);
    }
}
