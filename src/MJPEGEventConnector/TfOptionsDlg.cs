/*
 * Lets the user view and edit the connector settings: window behaviour, where freeze frames are
 * stored, and a list of actions. Each action pairs a trigger kind and a trigger number with an
 * MJPEG stream URL. On Load, TfUtils.LoadValues fills the static fields of Class, and those fields
 * are copied into the controls. OK copies the controls back into the fields and calls
 * TfUtils.SaveValues. Action rows are held twice, as list view rows and as Class._actionList
 * entries keyed by trigger number, and are stored as three parallel space-separated strings.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace MJPEGEventConnector
{
  public partial class TfOptionsDlg : Form
  {
    public TfOptionsDlg()
    {
      InitializeComponent();

      // Every designer text is overwritten here with its localized string.
      Text = Language.GetString("Options_Title");

      groupBoxCommon.Text = Language.GetString("Options_GroupCommon");
      labelStreamUrl.Text = Language.GetString("Options_StreamUrl");
      labelTriggerNumber.Text = Language.GetString("Options_TriggerNumber");
      labelVideoTrigger.Text = Language.GetString("Options_VideoTrigger");
      labelCloseWindowAfter.Text = Language.GetString("Options_CloseWindowAfter");
      checkBoxShowVideoOriginalSize.Text = Language.GetString("Options_ShowVideoOriginalSize");

      groupBoxFreezeFrames.Text = Language.GetString("Options_GroupFreezeFrame");
      labelLocation.Text = Language.GetString("Options_Location");
      checkBoxAutoScreenshot.Text = Language.GetString("Options_AutoScreenshot");
      labelNach.Text = Language.GetString("Options_After");
      labelSekunden.Text = Language.GetString("Options_Seconds");

      buttonOk.Text = Language.GetString("Common_ButtonOK");
      buttonCancel.Text = Language.GetString("Common_ButtonCancel");

      groupBoxActions.Text = Language.GetString("Options_GroupActions");
      listViewActions.Columns[0].Text = Language.GetString("Options_ListHeader_Action");
      listViewActions.Columns[1].Text = Language.GetString("Options_ListHeader_Nummer");
      listViewActions.Columns[2].Text = Language.GetString("Options_ListHeader_StreamUrl");

      // Item order matters because the selected index is stored as the trigger id. Index 0 must
      // stay the ringing text and 1 the answer text, matching GetActionTriggerTextFromId.
      comboBoxVideoTrigger.Items.Add(Language.GetString("Options_VideoTriggerOptionRinging"));
      comboBoxVideoTrigger.Items.Add(Language.GetString("Options_VideoTriggerOptionAnswer"));
      
      // These nine items must keep the order used by GetListIndexForCloseDelayTime and
      // GetCloseDelayTimeForListIndex, which translate between list index and seconds. Index 8 is
      // the never entry, stored as 999.
      comboBoxCloseDelay.Items.Add(Language.GetString("Options_CloseDelayOptionSeconds1"));
      comboBoxCloseDelay.Items.Add(Language.GetString("Options_CloseDelayOptionSeconds2"));
      comboBoxCloseDelay.Items.Add(Language.GetString("Options_CloseDelayOptionSeconds5"));
      comboBoxCloseDelay.Items.Add(Language.GetString("Options_CloseDelayOptionSeconds7"));
      comboBoxCloseDelay.Items.Add(Language.GetString("Options_CloseDelayOptionSeconds10"));
      comboBoxCloseDelay.Items.Add(Language.GetString("Options_CloseDelayOptionSeconds15"));
      comboBoxCloseDelay.Items.Add(Language.GetString("Options_CloseDelayOptionSeconds20"));
      comboBoxCloseDelay.Items.Add(Language.GetString("Options_CloseDelayOptionSeconds30"));
      comboBoxCloseDelay.Items.Add(Language.GetString("Options_CloseDelayOptionNever"));
    }

    private void SaveValues()
    {
      Class._snapshotPath = textBoxScreenshotPath.Text;
      Class._autoSnapshotDelaySeconds = textBoxAutoScreenshotDelay.Text;
      Class._autoSnapshot = checkBoxAutoScreenshot.Checked;
      Class._showVideoOriginalSize = checkBoxShowVideoOriginalSize.Checked;
      // The close delay is stored as seconds, so the selected index goes through the
      // index-to-seconds table first.
      Class._closeDelayTime = GetCloseDelayTimeForListIndex(comboBoxCloseDelay.SelectedIndex);

      
      // The three action strings are rebuilt from scratch. Each row appends its number, URL and
      // trigger id, with a space before every value after the first. Example: rows (12, urlA, 0)
      // and (34, urlB, 1) give "12 34", "urlA urlB" and "0 1".
      Class._triggerNumber = string.Empty;
      Class._urlMJPEGStream = string.Empty;
      Class._actionTrigger = string.Empty;
      string separator = "";

      for (int i = 0; i < listViewActions.Items.Count; i++)
      {
        ListViewItem item = listViewActions.Items[i];
        if (i > 0)
        {
          separator = " ";
        }
        Class._triggerNumber += separator + item.SubItems[1].Text;
        Class._urlMJPEGStream += separator + item.SubItems[2].Text;
        Class._actionTrigger += separator + item.SubItems[3].Text;
      }


      // Called last so that TfUtils.SaveValues sees all the fields assigned above.
      TfUtils.SaveValues();
    }

    private void LoadValues()
    {
      // Must run first, since the controls below are filled from the fields it sets.
      TfUtils.LoadValues();

      textBoxScreenshotPath.Text = Class._snapshotPath;
      textBoxAutoScreenshotDelay.Text = Class._autoSnapshotDelaySeconds;
      checkBoxAutoScreenshot.Checked = Class._autoSnapshot;
      checkBoxShowVideoOriginalSize.Checked = Class._showVideoOriginalSize;
      // An unknown stored delay maps to index 8, so the combo box always ends up with a selection.
      comboBoxCloseDelay.SelectedIndex = GetListIndexForCloseDelayTime(Class._closeDelayTime);


      // Each action string is split on spaces into one value per row. An empty string gives no
      // values, except that an empty trigger string falls back to a single entry holding
      // _videoTrigger.
      string[] urlValuesList = !string.IsNullOrEmpty(Class._urlMJPEGStream) ? Class._urlMJPEGStream.Split(' ')
        : new string[] { };
      string[] numberValuesList = !string.IsNullOrEmpty(Class._triggerNumber) ? Class._triggerNumber.Split(' ') 
        : new string[] { };
      string[] triggerValuesList = !string.IsNullOrEmpty(Class._actionTrigger) ? Class._actionTrigger.Split(' ') 
        : new string[] { Class._videoTrigger.ToString() };

      // Rows are built only when all three lists have the same length. Example: one URL and one
      // number with no trigger string give lengths 1, 1, 1 and one row. With no URL or number
      // stored, the fallback makes the lengths 0, 0, 1, so no row is added and _actionList is left
      // as it was.
      if (urlValuesList.Length == numberValuesList.Length && urlValuesList.Length == triggerValuesList.Length)
      {
        Class._actionList.Clear();
        for (int i = 0; i < urlValuesList.Length; i++)
        {
          // Sub items are [0] display text, [1] trigger number, [2] URL and [3] trigger id.
          // SaveValues, the selection handler and the remove button read them by these positions.
          ListViewItem item = new ListViewItem(new string[]
          {
            GetActionTriggerTextFromId(triggerValuesList[i]),
            numberValuesList[i],
            urlValuesList[i],
            triggerValuesList[i]
          });
          listViewActions.Items.Add(item);
          // The same row goes into _actionList keyed by number, which buttonAdd checks to reject
          // duplicates.
          Class._actionList.Add(numberValuesList[i], new Tuple<string, string, string>(triggerValuesList[i], numberValuesList[i], urlValuesList[i]));
        }
      }

    }

    /**
     *0: bei Anruf (klingeln, noch nicht angenommen)
     *1: bei Beginn der Verbindung
     */
    private string GetActionTriggerTextFromId(string id)
    {
      // An unknown id gives an empty display text instead of failing.
      switch (id)
      {
        case "0": return Language.GetString("Options_VideoTriggerOptionRinging");
        case "1": return Language.GetString("Options_VideoTriggerOptionAnswer");
        default: return string.Empty;
      }
    }

    private int GetListIndexForCloseDelayTime(int value)
    {
      // Unlisted values fall to index 8. For example, 3 seconds shows as never and is saved back
      // as 999.
      switch (value)
      {
        case 1: return 0;
        case 2: return 1;
        case 5: return 2;
        case 7: return 3;
        case 10: return 4;
        case 15: return 5;
        case 20: return 6;
        case 30: return 7;
        case 999: return 8;
        default: return 8;
      }
    }

    private int GetCloseDelayTimeForListIndex(int index)
    {
      // Index -1 (no selection), or any index out of range, gives 999, the never value.
      switch (index)
      {
        case 0: return 1;
        case 1: return 2;
        case 2: return 5;
        case 3: return 7;
        case 4: return 10;
        case 5: return 15;
        case 6: return 20;
        case 7: return 30;
        case 8: return 999;
        default: return 999;
      }
    }


    private void TfOptionsDlg_Load(object sender, EventArgs e)
    {
      LoadValues();

      // Brings the delay controls in line with the loaded checkbox state.
      if (checkBoxAutoScreenshot.Checked)
        EnableAutoScreenshotDelay(true);
      else
        EnableAutoScreenshotDelay(false);
    }

    private void buttonCancel_Click(object sender, EventArgs e)
    {
      Close();
    }

    private void buttonOk_Click(object sender, EventArgs e)
    {
      // Values are written before closing. Cancel closes without calling SaveValues. OK tells
      // Class.OpenSettings to keep the rows changed in _actionList.
      SaveValues();
      DialogResult = DialogResult.OK;
      Close();
    }

    private void checkBoxAutoScreenshot_Click(object sender, EventArgs e)
    {
      // Click fires after the checkbox has toggled, so Checked already holds the new state.
      if (checkBoxAutoScreenshot.Checked)
        EnableAutoScreenshotDelay(true);
      else
        EnableAutoScreenshotDelay(false);
    }

    private void EnableAutoScreenshotDelay(bool enable)
    {
      labelNach.Enabled = enable;
      textBoxAutoScreenshotDelay.Enabled = enable;
      labelSekunden.Enabled = enable;
    }

    private void buttonSelectAutoScreenshotFolder_Click(object sender, EventArgs e)
    {
      using (FolderBrowserDialog fbd = new FolderBrowserDialog())
      {
        // The browser starts at the current text. The text changes only on OK with a non-blank
        // path, so cancelling keeps what was typed.
        fbd.SelectedPath = textBoxScreenshotPath.Text;
        if (fbd.ShowDialog() == DialogResult.OK)
        {
          if (!string.IsNullOrWhiteSpace(fbd.SelectedPath))
          {
            textBoxScreenshotPath.Text = fbd.SelectedPath;
          }
        }
      }
    }

    private void buttonOpenSnapshotFolder_Click(object sender, EventArgs e)
    {
      try
      {
        // Opens the path stored in Class, not the text box, so a folder typed but not yet saved is
        // not used. Any failure to start it is ignored.
        System.Diagnostics.Process.Start(Class._snapshotPath);
      }
      catch (Exception)
      {
      }
    }

    private void listViewActions_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Deselecting also raises this event with no selected index, and that case is skipped. The
      // trigger id in sub item 3 is used directly as the combo box index.
      if (listViewActions.SelectedIndices.Count > 0)
      {
        var item = listViewActions.Items[listViewActions.SelectedIndices[0]];
        textBoxTriggerNumber.Text = item.SubItems[1].Text;
        textBoxStreamUrl.Text = item.SubItems[2].Text;
        comboBoxVideoTrigger.SelectedIndex = Convert.ToInt32(item.SubItems[3].Text);
      }
    }

    private void buttonAdd_Click(object sender, EventArgs e)
    {
      // Adding needs a trigger choice, a number and a URL.
      if (comboBoxVideoTrigger.SelectedIndex >= 0 && textBoxTriggerNumber.Text != string.Empty && textBoxStreamUrl.Text != string.Empty)
      {
        // Spaces are removed because SaveValues joins rows with spaces and LoadValues splits on
        // them. For example, "0171 123" becomes "0171123", which stops one row from being read
        // back as several.
        string number = textBoxTriggerNumber.Text.Replace(" ", "");
        string url = textBoxStreamUrl.Text.Replace(" ", "");

        // Numbers are unique keys in _actionList, and the check uses the number after spaces are
        // removed.
        if (Class._actionList.ContainsKey(number))
        {
          MessageBox.Show("Nummer bereits vergeben", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
          return;
        }

        ListViewItem item = new ListViewItem(new string[]{
          comboBoxVideoTrigger.Text,
          number,
          url,
          comboBoxVideoTrigger.SelectedIndex.ToString()
        });
        listViewActions.Items.Add(item);
        Class._actionList.Add(number, new Tuple<string, string, string>(
          comboBoxVideoTrigger.SelectedIndex.ToString(), number, url));
      }
    }

    private void buttonRemove_Click(object sender, EventArgs e)
    {
      if (listViewActions.SelectedIndices.Count > 0)
      {
        ListViewItem item = listViewActions.Items[listViewActions.SelectedIndices[0]];
        // The row's number is the _actionList key, so the entry is removed before the row itself
        // goes.
        Class._actionList.Remove(item.SubItems[1].Text);
        listViewActions.Items.RemoveAt(listViewActions.SelectedIndices[0]);
      }
    }
  }
}
