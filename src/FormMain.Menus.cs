/*
 * Handles the main form's screenshot and settings drop-down menus, page printing and closing.
 * Clicks are dispatched on the clicked item's Name string. The print path first captures the form
 * into the shared screenImage field, which PrintImage later draws when the print document requests
 * a page, so the capture must precede Print. Analyzer actions go through the COM object at
 * Program.vna; any COMException is shown through ShowMessageBoxForComException and ends that
 * handler. Closing by the user while a work order is open asks for confirmation first.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace GenericManufacturingTest
{
  public partial class FormMain : Form
  {
    private void screenshotToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs args)
    {
      if (args.ClickedItem.Name == "toolStripMenuItemPrintThisScreen")
      {
        PrintDocument pd = new PrintDocument();
        pd.PrintPage += new PrintPageEventHandler(this.PrintImage);
        // The previous capture is released before a new one replaces it, so only one bitmap is
        // held at a time.
        this.screenImage?.Dispose();
        this.screenImage = new Bitmap(this.Width, this.Height);

        // The whole form, at its current width and height, is drawn into the bitmap before
        // printing, because PrintImage only reads screenImage and never captures anything itself.
        this.DrawToBitmap(this.screenImage, new Rectangle(0, 0, this.screenImage.Width, this.screenImage.Height));
        printDialog.Document = pd;

        if (printDialog.ShowDialog() == DialogResult.OK)
        {
          pd.Print();
        }
      }
      else if (args.ClickedItem.Name == "toolStripMenuItemSaveVnaScreenshot")
      {
        if (!String.IsNullOrEmpty(this.textBoxScreenshotFolderPath.Text))
        {
          this.saveFileDialogVnaScreenshot.InitialDirectory = this.textBoxScreenshotFolderPath.Text;
        }
        else
        {
          this.saveFileDialogVnaScreenshot.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        }

        // The default name is the current local time down to the second, so screenshots saved in
        // separate seconds get distinct names.
        this.saveFileDialogVnaScreenshot.FileName = DateTime.Now.ToString("yyyyMMddTHHmmss") + ".png";
        this.saveFileDialogVnaScreenshot.Filter = "PNG Image|*.png|Bitmap Image|*.bmp";

        if (this.saveFileDialogVnaScreenshot.ShowDialog() == DialogResult.OK)
        {
          try
          {
            // The paint setting is saved, forced to COLor while the image is stored, then put
            // back. If any of these calls throws, the remaining ones, including the restore, are
            // skipped.
            string currentPaintSetting = Program.vna.app.SCPI.HCOPy.PAINt;
            Program.vna.app.SCPI.HCOPy.PAINt = "COLor";
            Program.vna.app.SCPI.MMEMory.STORe.IMAGe = this.saveFileDialogVnaScreenshot.FileName;
            Program.vna.app.SCPI.HCOPy.PAINt = currentPaintSetting;
          }
          catch (System.Runtime.InteropServices.COMException e)
          {
            this.ShowMessageBoxForComException(e);

            return;
          }
        }
      }
      else if (args.ClickedItem.Name == "toolStripMenuItemPrintVnaScreenshot")
      {
        try
        {
          // Only the property read matters here; its value is discarded.
          _ = Program.vna.app.SCPI.HCOPy.IMMediate;
        }
        catch (System.Runtime.InteropServices.COMException e)
        {
          this.ShowMessageBoxForComException(e);

          return;
        }
      }
    }

    private void toolStripDropDownButtonSettings_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs args)
    {
      if (args.ClickedItem.Name == "toolStripMenuItemWorkOrderDirectory")
      {
        this.openFolder(this.textWorkOrderFolderPath.Text);
      }
      else if (args.ClickedItem.Name == "toolStripMenuItemScreenshotDirectory")
      {
        this.openFolder(this.textBoxScreenshotFolderPath.Text);
      }
      else if (args.ClickedItem.Name == "toolStripMenuItemHideVnaSoftware" || args.ClickedItem.Name == "toolStripMenuItemShowVnaSoftware")
      {
        bool isShow = (args.ClickedItem.Name == "toolStripMenuItemShowVnaSoftware");
        try
        {
          Program.vna.app.Visible = isShow;
        }
        catch (System.Runtime.InteropServices.COMException e)
        {
          // Returning here leaves both menu items as they were, so the offered item still matches
          // the last successful change.
          this.ShowMessageBoxForComException(e);

          return;
        }
        // Only the item that changes the analyzer's window back is offered.
        this.toolStripMenuItemHideVnaSoftware.Visible = isShow;
        this.toolStripMenuItemShowVnaSoftware.Visible = !isShow;
      }
      else if (args.ClickedItem.Name == "toolStripMenuItemAdvanced")
      {
        // The item toggles its own check mark: checked shows the tabs, unchecked hides them.
        this.toolStripMenuItemAdvanced.Checked = !this.toolStripMenuItemAdvanced.Checked;
        if (this.toolStripMenuItemAdvanced.Checked)
        {
          this.showTabs();
        }
        else
        {
          this.hideTabs();
        }
      }
    }

    public void PrintImage(object o, PrintPageEventArgs e)
    {
      // The capture is drawn at its own size from the page's top-left corner; HasMorePages is
      // never set, so one page prints.
      e.Graphics.DrawImage(this.screenImage, 0, 0);
    }

    void ShowMessageBoxForComException(System.Runtime.InteropServices.COMException e)
    {
      MessageBox.Show(Program.vna.GetUserMessageForComException(e), Program.programName, MessageBoxButtons.OK, MessageBoxIcon.Error);
    }

    private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Only closes started by the user while a work order is open are prompted; other close
      // reasons pass through.
      if (e.CloseReason == CloseReason.UserClosing && testStatusHasFlag(TestStatusEnum.WORK_ORDER_OPENED))
      {
        if (MessageBox.Show("There is a work order open. If you exit the application now you may lose test result data.\n\nAre you sure you want to exit the application?", Program.programName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
        {
          // Answering No keeps the form open; Yes lets the close go ahead.
          e.Cancel = true;
        }
        else
        {
          e.Cancel = false;
        }
      }
    }

    protected override void Dispose(bool disposing)
    {
      // The designer's component container is released only when disposing explicitly, not from a
      // finalizer.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
  }
}
