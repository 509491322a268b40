/*
 * Lets code on any thread change WinForms and Infragistics controls by running each change on the
 * thread that owns the control. Each public method checks InvokeRequired. If the call is off that
 * thread, it wraps itself in a matching private delegate and passes it to Form.Invoke, which
 * blocks the caller until the same method runs again on the UI thread and takes the direct branch.
 * Many direct branches then call Application.DoEvents, so the change is painted before control
 * returns. The only state kept between calls is a string buffer that cb_InvokeSelectIndexPos fills
 * with combo box items, grows as needed, and clears on each use.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win.UltraWinProgressBar;
using Infragistics.Win.UltraWinGrid;

namespace AlreRex
{
    /// <summary>
    /// Holds one delegate type per operation, because Control.Invoke needs a delegate whose
    /// signature matches the method being marshalled.
    /// </summary>
    class Class_Invoke
    {
        /// <summary>
        /// Scratch copy of a combo box's item strings, used only by cb_InvokeSelectIndexPos. Slots
        /// past the current item count hold "".
        /// </summary>
        string[] strBuf;
        /// <summary>
        /// Length of strBuf. It only ever grows, and it must stay equal to strBuf.Length because
        /// Clear_Buffer loops up to it.
        /// </summary>
        int iMaxBuf;

        public Class_Invoke()
        {
            // Starting buffer size; cb_InvokeSelectIndexPos grows it to hold a longer combo box.
            iMaxBuf = 50;
            strBuf = new string[iMaxBuf];
            // Fills every slot with "" so no slot starts as null.
            Clear_Buffer();
        }

        /// <summary>
        /// Resets all iMaxBuf slots to "". This runs before each copy so that items from a longer,
        /// earlier list do not remain past the end of the current list.
        /// </summary>
        private void Clear_Buffer()
        {
            for (int i = 0; i < iMaxBuf; i++)
            {
                strBuf[i] = "";
            }
        }

        #region Form Enable
        private delegate void Form_InvokEnableCallback(Form f, bool bEnabled);
        /// <summary>
        /// Enables or disables the whole form. When called off the UI thread, it re-enters itself
        /// through Invoke, so the assignment below only ever runs on the form's own thread.
        /// </summary>
        public void Form_Enable(Form f, bool bEnable)
        {
            if (f.InvokeRequired)
            {
                // The delegate points back to this same method, so the marshalled call finds
                // InvokeRequired false and takes the else branch.
                Form_InvokEnableCallback d = new Form_InvokEnableCallback(Form_Enable);
                f.Invoke(d, new object[] { f, bEnable });
            }
            else
            {
                f.Enabled = bEnable;
                // Pumps pending messages so the enabled state repaints immediately. Queued UI
                // events can also run here, re-entrantly, before this method returns.
                Application.DoEvents();
            }
        }
        #endregion


        #region Form Cursor
        private delegate void Cursor_InvokCallback(Form f, int iType);
        /// <summary>
        /// Switches the form cursor: iType 1 sets the wait cursor, and 0 restores the default. Any
        /// other value leaves the cursor as it is.
        /// </summary>
        public void Cursor_Invoke(Form f, int iType)
        {
            // Runs before the thread check, so it pumps the message queue of whichever thread made
            // the call.
            Application.DoEvents();
            if (f.InvokeRequired)
            {
                Cursor_InvokCallback d = new Cursor_InvokCallback(Cursor_Invoke);
                f.Invoke(d, new object[] { f, iType });
            }
            else
            {
                switch (iType)
                {

                    case 1:
                        f.Cursor = Cursors.WaitCursor;
                        break;

                    case 0:
                        f.Cursor = Cursors.Default;
                        break;
                }
            }
        }
        #endregion


        #region Invoke GroupBox
        //Visible:
        private delegate void gb_InvokeVisibleCallback(Form f, GroupBox tbObject, bool bVisible);
        /// <summary>
        /// Checks the group box's thread but invokes through the form. This relies on the form and
        /// the group box being owned by the same UI thread.
        /// </summary>
        public void gb_InvokeVisible(Form f, GroupBox tbObject, bool bVisible)
        {
            if (tbObject.InvokeRequired)
            {
                gb_InvokeVisibleCallback d = new gb_InvokeVisibleCallback(gb_InvokeVisible);
                f.Invoke(d, new object[] { f, tbObject, bVisible });
            }
            else
            {
                tbObject.Visible = bVisible;
                Application.DoEvents();
            }
        }

        //Text:
        private delegate void gb_InvokTextCallback(Form f, GroupBox tbObject, string strMsg);
        /// <summary>
        /// Sets the group box caption on its owning thread, then pumps messages so the new text
        /// shows at once.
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
                Application.DoEvents();
            }
        }

        //Enable:
        private delegate void gb_InvokEnableCallback(Form f, GroupBox tbObject, bool bEnabled);
        /// <summary>
        /// Enabling or disabling a group box also changes the enabled state its child controls
        /// report, since WinForms child controls follow their container.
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
                Application.DoEvents();
            }
        }
        #endregion


        #region Invoke Button
        //Enable:
        private delegate void btn_InvokEnableCallback(Form f, Button tbObject, bool bEnabled);
        /// <summary>
        /// Same marshal-then-assign pattern as the group box setters, here applied to a button's
        /// Enabled flag.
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
                Application.DoEvents();
            }
        }
        #endregion


        #region Invoke TabControl:
        private delegate void tbctrl_InvokEnableCallback(Form f, TabControl tbObject, bool bEnabled);
        /// <summary>
        /// Enables or disables the whole tab control, including the controls on every tab page.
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
                Application.DoEvents();
            }
        }
        #endregion


        #region Invoke TextBox
        //Enable:
        private delegate void tb_InvokEnableCallback(Form f, TextBox tbObject, bool bEnabled);
        /// <summary>
        /// Enables or disables a text box. Like the other setters, the call blocks a worker thread
        /// until the UI thread has applied the change.
        /// </summary>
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
                Application.DoEvents();
            }
        }
        #endregion


        #region Invoke Label
        //Text:
        private delegate void lbl_InvokCallback(Form f, Label tbObject, string strMsg);
        /// <summary>
        /// Writes status text into a label and repaints it immediately through DoEvents.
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
                Application.DoEvents();
            }
        }

        //ForeColor:
        private delegate void lbl_InvokColorCallback(Form f, Label tbObject, Color cColor);
        /// <summary>
        /// Sets the label's text color. Color is a struct, so it is boxed into the argument array
        /// on the way to Invoke.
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
                Application.DoEvents();
            }
        }

        //Backcolor:
        public void lbl_InvokeBackColor(Form f, Label tbObject, Color cColor)
        {
            // Reuses lbl_InvokColorCallback because its signature matches. The delegate is bound
            // to this method, so the marshalled call sets BackColor, not ForeColor.
            if (tbObject.InvokeRequired)
            {
                lbl_InvokColorCallback d = new lbl_InvokColorCallback(lbl_InvokeBackColor);
                f.Invoke(d, new object[] { f, tbObject, cColor });
            }
            else
            {
                tbObject.BackColor = cColor;
                Application.DoEvents();
            }
        }

        //Enable:
        private delegate void lbl_InvokEnableCallback(Form f, Label tbObject, bool bEnabled);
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
                Application.DoEvents();
            }
        }
        #endregion


        #region Invoke TextBox
        private delegate void tb_InvokeCallback(Form f, TextBox tbObject, string strTxt);
        /// <summary>
        /// Replaces a text box's whole contents with strTxt on the UI thread.
        /// </summary>
        public void tb_InvokeText(Form f, TextBox tbObject, string strTxt)
        {
            if (tbObject.InvokeRequired)
            {
                tb_InvokeCallback d = new tb_InvokeCallback(tb_InvokeText);
                f.Invoke(d, new object[] { f, tbObject, strTxt});
            }
            else
            {
                tbObject.Text = strTxt;
                Application.DoEvents();
            }
        }
        #endregion


        #region Invoke ComboBox
        private delegate void cb_InvokeSelectIndexCallback(Form f, ComboBox tbObject, int iID);
        /// <summary>
        /// Selects the first item whose text before its first hyphen, once trimmed, equals iID
        /// written in decimal. For example, with items "7 - Foo" and "12 - Bar" and iID 12, item 0
        /// yields "7" and is skipped, while item 1 yields "12" and becomes selected (SelectedIndex
        /// 1). If no item matches, the current selection is left unchanged.
        /// </summary>
        public void cb_InvokeSelectIndexPos(Form f, ComboBox cbObject, int iID)
        {
            if (cbObject.InvokeRequired)
            {
                cb_InvokeSelectIndexCallback _Delegate = new cb_InvokeSelectIndexCallback(cb_InvokeSelectIndexPos);
                f.Invoke(_Delegate, new object[] { f, cbObject, iID });
            }
            else
            {
                // Grows the buffer to fit the list. For example, with 80 items the 50-slot buffer
                // is replaced by an 80-slot one, which then stays at 80 for later calls.
                if (cbObject.Items.Count > iMaxBuf)
                {
                    iMaxBuf = cbObject.Items.Count;
                    strBuf = new string[iMaxBuf];
                }
                // A freshly grown array holds nulls, and a reused one holds older strings, so
                // every slot is reset to "" before the copy.
                Clear_Buffer();
                // Every item must be a string, since the target array is string[].
                cbObject.Items.CopyTo(strBuf, 0);
                int iIdx;
                string strTmp, strID;
                for (int i = 0; i < cbObject.Items.Count; i++)
                {
                    strTmp = strBuf[i];
                    // Items without a hyphen carry no ID and are skipped.
                    iIdx = strTmp.IndexOf("-");
                    if (iIdx < 0)
                        continue;
                    strID = strTmp.Substring(0, iIdx).Trim();
                    // IDs are compared as text, so leading zeros matter: a prefix of "007" does
                    // not match iID 7.
                    if (strID == Convert.ToString(iID))
                    {
                        cbObject.SelectedIndex = i;
                        // DoEvents runs only on a match, so the new selection paints before the
                        // early return.
                        Application.DoEvents();
                        return;
                    }
                }
            }
        }

        //Text:
        private delegate void cb_InvokeTextCallback(Form f, ComboBox tbObject, string strText);
        /// <summary>
        /// Unlike the earlier setters, the combo box methods from here on skip DoEvents. The change
        /// appears when the UI thread next processes its messages.
        /// </summary>
        public void cb_InvokeText(Form f, ComboBox tbObject, string strText)
        {
            if (tbObject.InvokeRequired)
            {
                cb_InvokeTextCallback _Delegate = new cb_InvokeTextCallback(cb_InvokeText);
                f.Invoke(_Delegate, new object[] { f, tbObject, strText });
            }
            else
            {
                tbObject.Text = strText;
            }
        }

        //SelectAll
        private delegate void cb_InvokeSelectAllCallback(Form f, ComboBox tbObject);
        /// <summary>
        /// Selects all of the combo box's editable text, which is typically paired with
        /// cb_InvokeFocus so that typing replaces the current value.
        /// </summary>
        public void cb_InvokeSelectAll(Form f, ComboBox tbObject)
        {
            if (tbObject.InvokeRequired)
            {
                cb_InvokeSelectAllCallback _Delegate = new cb_InvokeSelectAllCallback(cb_InvokeSelectAll);
                f.Invoke(_Delegate, new object[] { f, tbObject });
            }
            else
            {
                tbObject.SelectAll();
            }
        }

        //Focus
        private delegate void cb_InvokeFocusCallback(Form f, ComboBox tbObject);
        /// <summary>
        /// Gives keyboard focus to the combo box on its own thread. Control.Focus returns false if
        /// the control cannot take focus, and that result is discarded here.
        /// </summary>
        public void cb_InvokeFocus(Form f, ComboBox tbObject)
        {
            if (tbObject.InvokeRequired)
            {
                cb_InvokeFocusCallback _Delegate = new cb_InvokeFocusCallback(cb_InvokeFocus);
                f.Invoke(_Delegate, new object[] { f, tbObject });
            }
            else
            {
                tbObject.Focus();
            }
        }

        //Visible
        private delegate void cb_InvokeVisibleCallback(Form f, ComboBox tbObject, bool bVisible);
        /// <summary>
        /// Shows or hides the combo box through Invoke on the passed form, in the same way as the
        /// other setters.
        /// </summary>
        public void cb_InvokeVisible(Form f, ComboBox tbObject, bool bVisible)
        {
            if (tbObject.InvokeRequired)
            {
                cb_InvokeVisibleCallback _Delegate = new cb_InvokeVisibleCallback(cb_InvokeVisible);
                f.Invoke(_Delegate, new object[] { f, tbObject, bVisible});
            }
            else
            {
                tbObject.Visible = bVisible;
            }
        }

        //Index:
        private delegate void cb_InvokeCallback(Form f, ComboBox tbObject, int iSelectIdx);
        /// <summary>
        /// Sets SelectedIndex directly by position. A value of -1 clears the selection, and a value
        /// outside the item range makes WinForms throw ArgumentOutOfRangeException on the UI
        /// thread; Invoke then re-raises it in the caller.
        /// </summary>
        public void cb_InvokeSelectIndex(Form f, ComboBox cbObject, int iSelectIdx)
        {
            if (cbObject.InvokeRequired)
            {
                cb_InvokeCallback _Delegate = new cb_InvokeCallback(cb_InvokeSelectIndex);
                f.Invoke(_Delegate, new object[] { f, cbObject, iSelectIdx });
            }
            else
            {
                cbObject.SelectedIndex = iSelectIdx;
            }
        }
        #endregion


        #region Invoke Textbox
        //SelectAll:
        private delegate void tb_InvokeSelectAllCallback(Form f, TextBox tbObject);
        /// <summary>
        /// Selects the full contents of the text box, without pumping messages afterwards.
        /// </summary>
        public void tb_InvokeSelectAll(Form f, TextBox tbObject)
        {
            if (tbObject.InvokeRequired)
            {
                tb_InvokeSelectAllCallback _Delegate = new tb_InvokeSelectAllCallback(tb_InvokeSelectAll);
                f.Invoke(_Delegate, new object[] { f, tbObject});
            }
            else
            {
                tbObject.SelectAll();
            }
        }

        //Focus:
        private delegate void tb_InvokeFocusCallback(Form f, TextBox tbObject);
        /// <summary>
        /// Moves keyboard focus to the text box on its owning thread. Whether focus was actually
        /// taken is not reported back.
        /// </summary>
        public void tb_InvokeFocus(Form f, TextBox tbObject)
        {
            if (tbObject.InvokeRequired)
            {
                tb_InvokeFocusCallback _Delegate = new tb_InvokeFocusCallback(tb_InvokeFocus);
                f.Invoke(_Delegate, new object[] { f, tbObject });
            }
            else
            {
                tbObject.Focus();
            }
        }

        //Visible: 
        private delegate void tb_InvokeVisibleCallback(Form f, TextBox tbObject, bool bVisible);
        /// <summary>
        /// Shows or hides the text box. Hiding a focused text box moves focus elsewhere on the
        /// form.
        /// </summary>
        public void tb_InvokeVisible(Form f, TextBox tbObject, bool bVisible)
        {
            if (tbObject.InvokeRequired)
            {
                tb_InvokeVisibleCallback _Delegate = new tb_InvokeVisibleCallback(tb_InvokeVisible);
                f.Invoke(_Delegate, new object[] { f, tbObject, bVisible });
            }
            else
            {
                tbObject.Visible = bVisible;
            }
        }
        #endregion


        #region Invoke Label
        //Visible: 
        private delegate void lbl_InvokeVisibleCallback(Form f, Label lblObject, bool bVisible);
        /// <summary>
        /// Shows or hides a label, following the same check-then-invoke pattern as the other
        /// visibility setters.
        /// </summary>
        public void lbl_InvokeVisible(Form f, Label lblObject, bool bVisible)
        {
            if (lblObject.InvokeRequired)
            {
                lbl_InvokeVisibleCallback _Delegate = new lbl_InvokeVisibleCallback(lbl_InvokeVisible);
                f.Invoke(_Delegate, new object[] {f, lblObject, bVisible });
            }
            else
            {
                lblObject.Visible = bVisible;
            }
        }
        #endregion


        #region Thread MessageBox:
        private delegate void ThreadMessageBoxCallback(Form f, string strTitle, string strMsg,
            MessageBoxButtons mbbButton, MessageBoxIcon mbiIcon, MessageBoxDefaultButton mbdbDefaultButton);
        /// <summary>
        /// Shows a modal message box owned by f. The title comes before the message in this
        /// signature, while MessageBox.Show takes text before caption, so the arguments are swapped
        /// when passed on. The user's choice is not returned, and a worker thread stays blocked in
        /// Invoke until the box is closed.
        /// </summary>
        public void ThreadMessageBox(Form f, string strTitle, string strMsg,
            MessageBoxButtons mbbButton, MessageBoxIcon mbiIcon, MessageBoxDefaultButton mbdbDefaultButton)
        {
            if (f.InvokeRequired)
            {
                ThreadMessageBoxCallback _Delegate = new ThreadMessageBoxCallback(ThreadMessageBox);
                f.Invoke(_Delegate, new object[] { f, strTitle, strMsg, mbbButton, mbiIcon, mbdbDefaultButton });
            }
            else
            {
                MessageBox.Show(f, strMsg, strTitle, mbbButton, mbiIcon, mbdbDefaultButton);
            }
        }
        #endregion


        #region Thread ToolBar
        private delegate void Thread_ToolBarChange_EnabledCallback(bool boolStatus, params int[] intIndex);
        #endregion


        #region Invoke ProcessBar
        private delegate void ProcessBar_InvokeCallback(Form f, UltraProgressBar utlProgressBar, int iIdx, string strMsg);
        /// <summary>
        /// The bar's value is parsed from strMsg, not taken from iIdx: "42" sets the value to 42. A
        /// null string converts to 0, and non-numeric text throws FormatException.
        /// </summary>
        public void Process_ProgressIdx(Form f, UltraProgressBar utlProgressBar, int iIdx, string strMsg)
        {
            // Pumps messages on the calling thread before deciding whether to marshal, as
            // Cursor_Invoke does.
            Application.DoEvents();
            if (utlProgressBar.InvokeRequired)
            {
                ProcessBar_InvokeCallback _delegate = new ProcessBar_InvokeCallback(Process_ProgressIdx);
                f.Invoke(_delegate, new object[] { f, utlProgressBar, iIdx, strMsg });
            }
            else
            {
                utlProgressBar.Value = Convert.ToInt32(strMsg);
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Has the same body as Process_ProgressIdx and shares its delegate type, but re-enters
        /// itself rather than that method.
        /// </summary>
        public void Process_InvokeProgressIdx(Form f, UltraProgressBar utlProgressBar, int iIdx, string strMsg)
        {
            Application.DoEvents();
            if (utlProgressBar.InvokeRequired)
            {
                ProcessBar_InvokeCallback _delegate = new ProcessBar_InvokeCallback(Process_InvokeProgressIdx);
                f.Invoke(_delegate, new object[] { f, utlProgressBar, iIdx, strMsg });
            }
            else
            {
                // strMsg carries the new value as text, so a caller holding an int must pass
                // something like "75" to set the bar to 75.
                utlProgressBar.Value = Convert.ToInt32(strMsg);
                Application.DoEvents();
            }
        }
        #endregion


    }
}
