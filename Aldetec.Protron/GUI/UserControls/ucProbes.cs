/*
 * Builds and edits a grid of probe settings for one check routine: the constructor loads the probe
 * rows for that routine from the database and adds one table row of input controls per probe, and
 * it reads the plausibility limits. Each per-probe control is named from a base name plus a
 * 1-based probe number. The event handlers, the validation, the value reading and the saving all
 * find controls again by that name in tlLayouter. The event handlers show or hide the extra-info
 * box and enable or disable the difference box. findPlausibilityErrors checks the texts against
 * the stored limits. saveDBData writes one database update per filled probe, in probe-number
 * order, and raises one step event per update.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using static Aldetec.Protron.DBAccess.Database;
using Aldetec.Components.ErrorHandling;
using Aldetec.Protron.Logic;
using Aldetec.Protron.Logic.Structures;
using Aldetec.Protron.GUI.Forms;
using Aldetec.Protron.DBAccess.DatabaseTableAdapters;
using Aldetec.Protron.Logic.Resources;
using Aldetec.Components.WinControls;
using System.Drawing;
using Aldetec.Protron.GUI.Structures;

namespace Aldetec.Protron.GUI.UserControls
{
  public partial class ucProbes : BaseUserControl, ILocalizeable, IWithDBData
  {
    /// <summary>
    /// Base names for the per-probe controls; getDynamicControlName joins each one with the probe
    /// number. Every Find, getDynamicControl and getAllDynamicControls call in this class depends
    /// on these exact strings, so a control created under one name must be looked up under the same
    /// one.
    /// </summary>
    private const string CTRL_NAME_CMB_PROBETYPE = "cmbProbeType";
    private const string CTRL_NAME_TXT_ADDITIONALPROBEINFO = "txtAdditionalInfo";
    private const string CTRL_NAME_TXT_SEQUENCE = "txtSequence";
    private const string CTRL_NAME_TXT_SCANS = "txtScans";
    private const string CTRL_NAME_CHK_INVERTED = "chkInverted";
    private const string CTRL_NAME_TXT_FANGBEREICH = "txtFangbereich";
    private const string CTRL_NAME_LBL_PROBE = "lblProbe";
    private const string CTRL_NAME_CHK_ISMAXMINKALIBRATION = "chkIsMaxMinKalibration";
    private const string CTRL_NAME_TXT_DIFFMAXMINKALIBRATION = "txtDiffMaxMinKalibration";

    /// <summary>
    /// Set once in the constructor and passed to the probe query, to update, and into the error
    /// texts.
    /// </summary>
    private int m_iIDCheckroutine;
    /// <summary>
    /// Number of probe rows built by createAndFillWithDBDataControlsDynamic. It bounds
    /// getProbeValues, sets the top of the sequence range and is the reported save step count.
    /// </summary>
    private int m_iMaxProbes;
    /// <summary>
    /// Plausibility limits, overwritten from system data in the constructor. The initializers only
    /// survive when a read throws before its assignment. A null stored value becomes 0 through
    /// GetValueOrDefault.
    /// </summary>
    private float m_fPlausiFangbereichMin;
    private float m_fPlausiFangbereichMax = 1.0f;
    private float m_fPlausiDiffMaxMinMin;
    private int m_iPlausiScansMin;
    private int m_iPlausiScansMax = 200;


    /// <summary>
    /// The order matters: static texts first, then the dynamic rows, then the limits. The limits
    /// are only used later, in findPlausibilityErrors.
    /// </summary>
    public ucProbes(int iIDCheckroutine)
    {
      InitializeComponent();

      m_iIDCheckroutine = iIDCheckroutine;
      //statische Controls lokalisieren
      try
      {
        // Runs before any dynamic row exists, so at this point only the static headers get text.
        // The probe labels are localized again at the end of the dynamic build.
        Localize();
      }
      catch (Exception e)
      {
        throw new AldetecGUIException("Fehler beim Lokalisieren der statischen Controls für Taster", e);
      }
      //dynamische Controls erzeugen und mit Defaultwerten und DB-Werten belegen
      try
      {
        // A failure here, for example an unmatched probe type or an unreadable type table, aborts
        // construction with a wrapped exception.
        createAndFillWithDBDataControlsDynamic();
      }
      catch (Exception e)
      {
        throw new AldetecGUIException("Fehler beim Erzeugen der dynamischen Controls (Tasterdaten)", e);
      }
      //Schranken holen
      try
      {
        // Unlike the two steps above, a failed limit read is only reported through handleException
        // and construction goes on. If the Min read succeeds and the Max read throws, the field
        // keeps the Min value that was read and the Max default.
        SystemdataAccessor accessor = new SystemdataAccessor();
        m_fPlausiFangbereichMin = accessor.getPlausiFangbereichMin().GetValueOrDefault();
        m_fPlausiFangbereichMax = accessor.getPlausiFangbereichMax().GetValueOrDefault(); 
      }
      catch (Exception exc)
      {
        // The error text is formatted with the field values at the moment of failure, which are
        // the defaults or any value already read.
        BaseForm.handleException(TextIDs.IDT_ERR_GENERAL_WITH_FURTHER_DETAILS, new string[] { BaseUserControl.getText(TextIDs.IDT_ERR_DB_STEP_READ_MINMAX_FANGBEREICH, m_fPlausiFangbereichMin, m_fPlausiFangbereichMax) }, exc);
      }
      try
      {
        SystemdataAccessor accessor = new SystemdataAccessor();
        // Only a lower bound is kept for the Max/Min difference. findPlausibilityErrors checks it
        // only for probes whose MaxMin box is checked.
        m_fPlausiDiffMaxMinMin = accessor.getPlausiDiffMaxMinMin().GetValueOrDefault();
      }
      catch (Exception exc)
      {
        BaseForm.handleException(TextIDs.IDT_ERR_GENERAL_WITH_FURTHER_DETAILS, new string[] { BaseUserControl.getText(TextIDs.IDT_ERR_DB_STEP_READ_MIN_DIFFMAXMIN, m_fPlausiDiffMaxMinMin) }, exc);
      }
      try
      {
        SystemdataAccessor accessor = new SystemdataAccessor();
        // The stored values are cast to int, which truncates any fraction. The Scans check uses
        // these as an exclusive minimum and an inclusive maximum.
        m_iPlausiScansMin = (int)accessor.getPlausiScansMin().GetValueOrDefault();
        m_iPlausiScansMax = (int)accessor.getPlausiScansMax().GetValueOrDefault();
      }
      catch (Exception exc)
      {
        BaseForm.handleException(TextIDs.IDT_ERR_GENERAL_WITH_FURTHER_DETAILS, new string[] { BaseUserControl.getText(TextIDs.IDT_ERR_DB_STEP_READ_MINMAX_SCANS, m_iPlausiScansMin, m_iPlausiScansMax) }, exc);
      }
    }

    /// <summary>
    /// Sets the static column headers and the help group caption from text IDs, then relabels the
    /// numbered probe labels. It can run again after the grid exists, and it then refreshes both.
    /// </summary>
    public override void Localize()
    {
      lblHeadProbe.Text = BaseForm.getText(TextIDs.IDT_UCPROBES_HEAD_PROBES);
      lblHeadType.Text = BaseForm.getText(TextIDs.IDT_UCPROBES_HEAD_TYPE);
      lblHeadNumber.Text = BaseForm.getText(TextIDs.IDT_UCPROBES_HEAD_TYPENUMBER);
      lblHeadSequence.Text = BaseForm.getText(TextIDs.IDT_UCPROBES_HEAD_SEQUENCE);
      lblHeadScans.Text = BaseForm.getText(TextIDs.IDT_UCPROBES_HEAD_SCANS);
      grpHelp.Text = BaseForm.getText(TextIDs.IDT_DLG_GLOBAL_LBL_GRPHELP);
      lblInverted.Text = BaseUserControl.getText(TextIDs.IDT_UCPROBES_HEAD_INVERTED);
      lblFangbereich.Text = BaseUserControl.getText(TextIDs.IDT_UCPROBES_HEAD_FANGBEREICH);
      lblIsTasterMaxMin.Text = BaseUserControl.getText(TextIDs.IDT_UCPROBES_HEAD_ISMAXMINTASTER);
      lblDiffMaxMinKalibration.Text = BaseUserControl.getText(TextIDs.IDT_UCPROBES_HEAD_DIFFMAXMINKALIBRATION);
      localizeDynamicControls();
    }

    /// <summary>
    /// Equals the number of probe rows built. saveDBData raises one step event per updated probe,
    /// so the count matches the events when every probe is filled.
    /// </summary>
    public override int saveDBDataStepCount
    {
      get
      {
        return m_iMaxProbes;
      }
    }

    /// <summary>
    /// Walks probe numbers 1, 2, 3, … and stops at the first number with no label. Probe numbers
    /// must therefore be gap-free for every label to be reached.
    /// </summary>
    private void localizeDynamicControls()
    {
      bool bCont = true;
      int i = 1;
      while (bCont)
      {
        Control lbl = BaseUserControl.getDynamicControl(CTRL_NAME_LBL_PROBE, i, tlLayouter);
        if (lbl != null)
        {
          // Each label gets its own probe number formatted into the text, so probe 2's label shows
          // text built with 2.
          lbl.Text = BaseUserControl.getText(TextIDs.IDT_UCPROBES_DYN_PROBE, i);
          i++;
        }
        else
        {
          bCont = false;
        }
      }
    }

    /// <summary>
    /// For each probe row of the check routine, adds ten controls to grid row n, where n is the
    /// 1-based probe number. The columns are label, "=", type combo, extra info, inverted, scans,
    /// sequence, catch range, MaxMin checkbox and Max/Min difference, the same columns as the
    /// headers in row 0. Each control starts from the database row's values.
    /// </summary>
    protected void createAndFillWithDBDataControlsDynamic()
    {
      // Reset so that the count equals the rows built by this call.
      m_iMaxProbes = 0;
      // Layout is suspended while many controls are added and resumed without a forced layout at
      // the end.
      this.SuspendLayout();
      // The probe-type list is read once and the same item objects are shared by every combo box.
      // Matching at selection time compares by ID.
      List<BaseListControlItem> lstListItems = new List<BaseListControlItem>();
      //alle Items holen
      try
      {
        ProbeTypesAccessor accessorProbeTypes = new ProbeTypesAccessor();
        ProbeTypesDataTable tblProbeTypes = accessorProbeTypes.getAll();
        foreach (ProbeTypesRow row in tblProbeTypes)
        {
          // Uses the localized text when the row has a text ID and falls back to the plain name
          // otherwise.
          string strText = row.IsIDTextLocalizeEntryNull() ? row.Name : BaseForm.getText(row.IDTextLocalizeEntry);
          lstListItems.Add(new BaseListControlItem(row.ID, strText));
        }
      }
      catch (Exception exc)
      {
        throw new AldetecGUIException("Fehler beim Lesen der Tastertypen aus Datenbank", exc);
      }
      //alle Probeneinträge dynamisch erzeugen und füllen
      ProbeAccessor accessor = new ProbeAccessor();
      // Probe numbers follow the order in which this table returns the rows. saveDBData later
      // writes probe n back using that same position, not a column of the row.
      ProbeDataTable tblProbe = accessor.getByIDCheckroutine(m_iIDCheckroutine);
      int iProbeCounter = 0;//1-basierter Index für die Benennung der Controls intern - 1, 2, 3, ...
      foreach (ProbeRow row in tblProbe)
      {
        m_iMaxProbes++;
        iProbeCounter++;
        int iPos = 0;

        //Control für TasterNr einbinden
        Label lbl = new Label();
        lbl.Name = getDynamicControlName(CTRL_NAME_LBL_PROBE, iProbeCounter);
        lbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        lbl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
        // The row index is the probe number because row 0 holds the static headers. The column
        // index is taken from iPos and then incremented, so the adds must stay in header order.
        tlLayouter.Controls.Add(lbl, iPos++, iProbeCounter);

        //=
        Label lblEqual = new Label();
        lblEqual.Text = BaseForm.getText(TextIDs.IDT_UCPROBES_DYN_EQUALS);
        lblEqual.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        lblEqual.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
        tlLayouter.Controls.Add(lblEqual, iPos++, iProbeCounter);

        //Combo für Tastertyp einbinden
        ComboBox cmb = new ComboBox();
        string strName = getDynamicControlName(CTRL_NAME_CMB_PROBETYPE, iProbeCounter);
        cmb.Name = strName;
        // SelectedIndexChanged already fires when SelectedItem is set below. At that point the
        // extra-info box is not yet in the grid, so that first call finds no box to show or hide.
        cmb.SelectedIndexChanged += new EventHandler(OnProbeTypeChanged);
        cmb.GotFocus += new EventHandler(OnItemGotFocus);
        cmb.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        // The help tag carries the probe number for the type combo only. The other help tags take
        // just a text ID.
        cmb.Tag = new HelpTagObject(TextIDs.IDT_UCPROBES_DYN_HLP_TYPE, iProbeCounter);
        cmb.DropDownStyle = ComboBoxStyle.DropDownList;
        cmb.DisplayMember = "Value";
        cmb.Width = 10;//AutoSize ist auch gesetzt. das scheint für sehr kurze Inhalt dann aber nicht zu gefallen und breitet die Spalte zu sehr aus
        BaseListControlItem selectedItem = null;
        foreach (BaseListControlItem item in lstListItems)
        {
          cmb.Items.Add(item);// nicht AddRange nehmen! sonst kommt ein DropDown mit abgeschnittenen Einträgen (lange Einträge nicht angezeigt).vielleicht hilft ein Auto-Size aber wenn ich die Breite der Spalte von vorneherein fix setze
          // Remembers the list item whose ID equals the row's stored type, so the combo opens on
          // the saved type.
          if (item.ID == row.IDProbeType)
          {
            selectedItem = item;
          }
        }
        // The combo must be in tlLayouter before SelectedItem is set, because the change handler
        // looks up controls by name in that grid.
        tlLayouter.Controls.Add(cmb, iPos++, iProbeCounter);
        if (selectedItem != null)
        {
          cmb.SelectedItem = selectedItem;
        }
        else
        {
          // Reached whenever no loaded type has the ID stored in the row, which includes an empty
          // type table. The whole build then fails.
          throw new AldetecGUIException("Keine Probetypes in Datenbank hinterlegt");//das sollte nicht vorkommen
        }

        //Zusatztextbox für Tastertyp einbinden
        strName = getDynamicControlName(CTRL_NAME_TXT_ADDITIONALPROBEINFO, iProbeCounter);
        // Starts hidden. OnProbeTypeChanged makes it visible only when the selected type needs
        // extra info.
        MaskedOutTextbox txtAdditional = new MaskedOutTextbox(strName);
        txtAdditional.GotFocus += new EventHandler(OnItemGotFocus);
        txtAdditional.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        txtAdditional.Tag = new HelpTagObject(TextIDs.IDT_UCPROBES_DYN_HLP_TYPEADDITIONAL);
        txtAdditional.AllowedRegEx = Constants.REGEX_ALLOWED_CHARS_FOR_PROTRON;
        txtAdditional.Visible = false;
        txtAdditional.Width = 10;//AutoSize ist auch gesetzt. das scheint für sehr kurze Inhalt dann aber nicht zu gefallen und breitet die Spalte zu sehr aus
        txtAdditional.displayText = BaseForm.getText(TextIDs.IDT_UCPROBES_DYN_ADDITIONALINFO_DISPLAYTEXT, iProbeCounter);
        txtAdditional.TextChanged += new EventHandler(OnDataChanged);
        // The handler is attached before the text is set, so loading the stored value also goes
        // through OnDataChanged.
        txtAdditional.Text = row.AdditionalInfo;
        tlLayouter.Controls.Add(txtAdditional, iPos++, iProbeCounter);
        // The box has to be added to the grid first, because the handler finds it by name.
        OnProbeTypeChanged(cmb, EventArgs.Empty);//damit die Mandatory-Enabled stimmt

        //Invertiert-Setting einfügen
        strName = getDynamicControlName(CTRL_NAME_CHK_INVERTED, iProbeCounter);
        CheckBox chk = new CheckBox();
        chk.Name = strName;
        chk.GotFocus += new EventHandler(OnItemGotFocus);
        chk.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        chk.Tag = new HelpTagObject(TextIDs.IDT_UCPROBES_DYN_HLP_INVERTED);
        chk.Width = 10;//AutoSize ist auch gesetzt. das scheint für sehr kurze Inhalt dann aber nicht zu gefallen und breitet die Spalte zu sehr aus
        chk.Text = String.Empty;
        chk.CheckedChanged += new EventHandler(OnDataChanged);
        chk.CheckAlign = ContentAlignment.MiddleCenter;
        // Setting Checked after the handler is attached raises OnDataChanged only if the stored
        // value is true, since a new CheckBox starts unchecked.
        chk.Checked = row.Inverted;
        tlLayouter.Controls.Add(chk, iPos++, iProbeCounter);

        //Scans einbinden für die Anzahl der Scans, die der Taster machen soll
        strName = getDynamicControlName(CTRL_NAME_TXT_SCANS, iProbeCounter);
        MaskedOutTextbox tbScans = new MaskedOutTextbox(strName);
        tbScans.GotFocus += new EventHandler(OnItemGotFocus);
        tbScans.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        tbScans.Tag = new HelpTagObject(TextIDs.IDT_UCPROBES_DYN_HLP_SCANS);
        tbScans.AllowedRegEx = Constants.REGEX_NUMERIC_POSITIVE_NOFRACTION;
        tbScans.Width = 10;//AutoSize ist auch gesetzt. das scheint für sehr kurze Inhalt dann aber nicht zu gefallen und breitet die Spalte zu sehr aus
        tbScans.displayText = BaseForm.getText(TextIDs.IDT_UCPROBES_DYN_SCANS_DISPLAYTEXT, iProbeCounter);
        tbScans.TextChanged += new EventHandler(OnDataChanged);
        // ToString on an int or float uses the current culture, and the float.Parse calls later
        // read these texts back in that same culture.
        tbScans.Text = row.Scans.ToString();
        tlLayouter.Controls.Add(tbScans, iPos++, iProbeCounter);

        //Sequenz einbinden
        strName = getDynamicControlName(CTRL_NAME_TXT_SEQUENCE, iProbeCounter);
        MaskedOutTextbox tbSequence = new MaskedOutTextbox(strName);
        tbSequence.GotFocus += new EventHandler(OnItemGotFocus);
        tbSequence.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        tbSequence.Tag = new HelpTagObject(TextIDs.IDT_UCPROBES_DYN_HLP_SEQUENCE);
        tbSequence.AllowedRegEx = Constants.REGEX_NUMERIC_POSITIVE_NOFRACTION;
        tbSequence.Width = 10;//AutoSize ist auch gesetzt. das scheint für sehr kurze Inhalt dann aber nicht zu gefallen und breitet die Spalte zu sehr aus
        tbSequence.displayText = BaseForm.getText(TextIDs.IDT_UCPROBES_DYN_SEQUENCE_DISPLAYTEXT, iProbeCounter);
        tbSequence.TextChanged += new EventHandler(OnDataChanged);
        tbSequence.Text = row.Sequence.ToString();
        tlLayouter.Controls.Add(tbSequence, iPos++, iProbeCounter);

        //Fangbereich einbinden
        strName = getDynamicControlName(CTRL_NAME_TXT_FANGBEREICH, iProbeCounter);
        MaskedOutTextbox tbFangbereich = new MaskedOutTextbox(strName);
        tbFangbereich.GotFocus += new EventHandler(OnItemGotFocus);
        tbFangbereich.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        tbFangbereich.Tag = new HelpTagObject(TextIDs.IDT_UCPROBES_DYN_HLP_FANGBEREICH);
        tbFangbereich.AllowedRegEx = Constants.REGEX_NUMERIC_POSITIVE;
        tbFangbereich.Width = 10;//AutoSize ist auch gesetzt. das scheint für sehr kurze Inhalt dann aber nicht zu gefallen und breitet die Spalte zu sehr aus
        tbFangbereich.displayText = BaseForm.getText(TextIDs.IDT_UCPROBES_DYN_FANGBEREICH_DISPLAYTEXT, iProbeCounter);
        tbFangbereich.TextChanged += new EventHandler(OnDataChanged);
        tbFangbereich.Text = row.Fangbereich.ToString();
        tlLayouter.Controls.Add(tbFangbereich, iPos++, iProbeCounter);

        //IsMaxMinKalibration-Setting einfügen
        CheckBox chkIsMaxMinKalibration = new CheckBox();
        strName = getDynamicControlName(CTRL_NAME_CHK_ISMAXMINKALIBRATION, iProbeCounter);
        chkIsMaxMinKalibration.Name = strName;
        chkIsMaxMinKalibration.GotFocus += new EventHandler(OnItemGotFocus);
        chkIsMaxMinKalibration.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        chkIsMaxMinKalibration.Tag = new HelpTagObject(TextIDs.IDT_UCPROBES_DYN_HLP_ISMAXMINTASTER);
        chkIsMaxMinKalibration.Width = 10;//AutoSize ist auch gesetzt. das scheint für sehr kurze Inhalt dann aber nicht zu gefallen und breitet die Spalte zu sehr aus
        chkIsMaxMinKalibration.Text = String.Empty;
        chkIsMaxMinKalibration.CheckedChanged += new EventHandler(OnIsMaxMinKalibrationChanged);
        chkIsMaxMinKalibration.CheckAlign = ContentAlignment.MiddleCenter;
        // CheckedChanged fires here only when the stored flag is true. Even then the difference
        // box does not exist yet, so the explicit call at the end of the row sets its Enabled
        // state.
        chkIsMaxMinKalibration.Checked = row.IsMaxMinTaster;
        tlLayouter.Controls.Add(chkIsMaxMinKalibration, iPos++, iProbeCounter);

        //DiffMaxMinKalibration einbinden
        strName = getDynamicControlName(CTRL_NAME_TXT_DIFFMAXMINKALIBRATION, iProbeCounter);
        MaskedOutTextbox tbDiffMaxMinKalibration = new MaskedOutTextbox(strName);
        tbDiffMaxMinKalibration.GotFocus += new EventHandler(OnItemGotFocus);
        tbDiffMaxMinKalibration.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        tbDiffMaxMinKalibration.Tag = new HelpTagObject(TextIDs.IDT_UCPROBES_DYN_HLP_DIFFMAXMINKALIBRATION);
        tbDiffMaxMinKalibration.AllowedRegEx = Constants.REGEX_NUMERIC_POSITIVE;
        tbDiffMaxMinKalibration.Width = 10;//AutoSize ist auch gesetzt. das scheint für sehr kurze Inhalt dann aber nicht zu gefallen und breitet die Spalte zu sehr aus
        tbDiffMaxMinKalibration.displayText = BaseForm.getText(TextIDs.IDT_UCPROBES_DYN_DIFFMAXMINKALIBRATION_DISPLAYTEXT, iProbeCounter);
        tbDiffMaxMinKalibration.TextChanged += new EventHandler(OnDataChanged);
        tbDiffMaxMinKalibration.Text = row.DiffMaxMinKalibration.ToString();
        tlLayouter.Controls.Add(tbDiffMaxMinKalibration, iPos++, iProbeCounter);
        //sonst gehen die Controls in OnProbeTypeChanged() nicht aus den Verbundankopplungen (soll gebündelt in OnIsMaxMinKalibrationChanged() an und abschalten) 
        OnIsMaxMinKalibrationChanged(chkIsMaxMinKalibration, EventArgs.Empty);


      }
      // One row per probe plus the header row plus one more. With 3 probes the grid gets 5 rows.
      tlLayouter.RowCount = iProbeCounter + 2;
      // Now the numbered labels exist and get their text.
      localizeDynamicControls();
      this.ResumeLayout(false);
    }

    /// <summary>
    /// Looks up probe n's type combo, reads the selected type's ID and asks the database whether
    /// that type needs extra info. A null answer counts as false.
    /// </summary>
    private bool bProbeNeedsAdditionalInfo(int iProbeNumber)
    {
      bool bRetVal = false;
      string strControlName = getDynamicControlName(CTRL_NAME_CMB_PROBETYPE, iProbeNumber);
      // Find with false searches only the direct children of tlLayouter. Exactly one match is
      // required, so a missing or duplicated name throws.
      Control[] arrFound = tlLayouter.Controls.Find(strControlName, false);
      if (arrFound.Length == 1)
      {
        ComboBox cmb = arrFound[0] as ComboBox;
        if (cmb != null)
        {
          BaseListControlItem item = cmb.SelectedItem as BaseListControlItem;
          if (item != null)
          {
            int iID = item.ID;
            try
            {
              ProbeTypesAccessor accessor = new ProbeTypesAccessor();
              bRetVal = accessor.getAdditionalInfoNeededForID(iID).GetValueOrDefault();
            }
            catch (Exception exc)
            {
              throw new AldetecGUIException("Fehler beim Lesen des Tastertypen zu ID " + iID + " für Taster " + iProbeNumber, exc);
            }
          }
          else
          {
            throw new AldetecUnreachableException("kein BaseListControlItem in ComboBox");
          }
        }
        else
        {
          throw new AldetecGUIException("Typen-Control ist keine Combobox für Taster " + iProbeNumber);
        }
      }
      else
      {
        throw new AldetecGUIException("kann Typen-Combo für Taster " + iProbeNumber + " nicht finden");
      }
      return bRetVal;
    }

    /// <summary>
    /// Reads probe n's controls into a ProbeInfoFieldsStruct. A number above m_iMaxProbes returns a
    /// struct with every field still at its sentinel. IsFilled is then false, and saveDBData uses
    /// that to end its loop.
    /// </summary>
    private ProbeInfoFieldsStruct getProbeValues(int iProbeNumber)
    {
      ProbeInfoFieldsStruct retVal = new ProbeInfoFieldsStruct();
      if (iProbeNumber <= m_iMaxProbes)//es gibt also Taster mit der Nummer
      {
        //Typ
        string strControlName = getDynamicControlName(CTRL_NAME_CMB_PROBETYPE, iProbeNumber);
        Control[] arrFound = tlLayouter.Controls.Find(strControlName, false);
        // When the combo is not found the type ID stays at its sentinel. In practice
        // bProbeNeedsAdditionalInfo below would already throw for the missing combo.
        if (arrFound.Length == 1)
        {
          ComboBox cmb = arrFound[0] as ComboBox;
          if (cmb != null)
          {
            BaseListControlItem item = cmb.SelectedItem as BaseListControlItem;
            if (item != null)
            {
              retVal.iIDProbeType = item.ID;
            }
            else
            {
              throw new AldetecGUIException("Markiertes Item vom falschen Typ. " + BaseForm.getText(TextIDs.IDT_ERR_CHAR_GET_PROBETYPEID_FROM_CONTROL, iProbeNumber, m_iIDCheckroutine));
            }
          }
          else
          {
            throw new AldetecGUIException("Control ist keine Combobox. " + BaseForm.getText(TextIDs.IDT_ERR_CHAR_GET_PROBETYPEID_FROM_CONTROL, iProbeNumber, m_iIDCheckroutine));
          }
        }

        //Zusatz
        bool bAdditionalNeeded = bProbeNeedsAdditionalInfo(iProbeNumber);
        // When extra info is needed but the box is not found, the value stays null and IsFilled
        // turns false.
        if (bAdditionalNeeded)
        {
          strControlName = getDynamicControlName(CTRL_NAME_TXT_ADDITIONALPROBEINFO, iProbeNumber);
          Control[] arr = tlLayouter.Controls.Find(strControlName, false);
          if (arr.Length == 1)
          {
            retVal.strAdditionalInfo = arr[0].Text;
          }
        }
        else//ungenutzte Infos löschen
        {
          // An empty string, not null, so the probe still counts as filled and any stored extra
          // text is cleared on save.
          retVal.strAdditionalInfo = String.Empty;
        }

        //Sequenz
        try
        {
          strControlName = getDynamicControlName(CTRL_NAME_TXT_SEQUENCE, iProbeNumber);
          Control[] arr = tlLayouter.Controls.Find(strControlName, false);
          if (arr.Length == 1)
          {
            Control ctrl = arr[0];
            // Parse errors come out of the setter and are wrapped again here with the probe number
            // and the check routine.
            retVal.setSequenceFromString(ctrl.Text);
          }
        }
        catch (Exception exc)
        {
          throw new AldetecGUIException(BaseForm.getText(TextIDs.IDT_ERR_PROBE_PARSE_GENERAL, iProbeNumber, m_iIDCheckroutine), exc);
        }

        //Scans
        try
        {
          strControlName = getDynamicControlName(CTRL_NAME_TXT_SCANS, iProbeNumber);
          Control[] arr = tlLayouter.Controls.Find(strControlName, false);
          if (arr.Length == 1)
          {
            Control ctrl = arr[0];
            retVal.setScansFromString(ctrl.Text);
          }
        }
        catch (Exception exc)
        {
          throw new AldetecGUIException(BaseForm.getText(TextIDs.IDT_ERR_PROBE_PARSE_GENERAL, iProbeNumber, m_iIDCheckroutine), exc);
        }

        //Invertiert-Indicator
        try
        {
          strControlName = getDynamicControlName(CTRL_NAME_CHK_INVERTED, iProbeNumber);
          Control[] arr = tlLayouter.Controls.Find(strControlName, false);
          if (arr.Length == 1)
          {
            CheckBox chk = arr[0] as CheckBox;
            if (chk != null)
            {
              retVal.bInverted = chk.Checked;
            }
          }
        }
        catch (Exception exc)
        {
          throw new AldetecGUIException(BaseForm.getText(TextIDs.IDT_ERR_PROBE_PARSE_GENERAL, iProbeNumber, m_iIDCheckroutine), exc);
        }

        //Fangbereich
        try
        {
          strControlName = getDynamicControlName(CTRL_NAME_TXT_FANGBEREICH, iProbeNumber);
          Control[] arr = tlLayouter.Controls.Find(strControlName, false);
          if (arr.Length == 1)
          {
            Control ctrl = arr[0];
            retVal.setFangbereichFromString(ctrl.Text);
          }
        }
        catch (Exception exc)
        {
          throw new AldetecGUIException(BaseForm.getText(TextIDs.IDT_ERR_PROBE_PARSE_GENERAL, iProbeNumber, m_iIDCheckroutine), exc);
        }

        //IsMaxMinKalibration
        try
        {
          strControlName = getDynamicControlName(CTRL_NAME_CHK_ISMAXMINKALIBRATION, iProbeNumber);
          Control[] arr = tlLayouter.Controls.Find(strControlName, false);
          if (arr.Length == 1)
          {
            CheckBox chk = arr[0] as CheckBox;
            if (chk != null)
            {
              // Read before the difference field on purpose: the difference catch below uses this
              // flag to decide between failing and defaulting.
              retVal.IsMaxMinKalibration = chk.Checked;
            }
          }
        }
        catch (Exception exc)
        {
          throw new AldetecGUIException(BaseForm.getText(TextIDs.IDT_ERR_PROBE_PARSE_GENERAL, iProbeNumber, m_iIDCheckroutine), exc);
        }

        //DiffMaxMinKalibration
        try
        {
          strControlName = getDynamicControlName(CTRL_NAME_TXT_DIFFMAXMINKALIBRATION, iProbeNumber);
          Control[] arr = tlLayouter.Controls.Find(strControlName, false);
          if (arr.Length == 1)
          {
            Control ctrl = arr[0];
            retVal.setDiffMaxMinKalibrationFromString(ctrl.Text);
          }
        }
        catch (Exception exc)
        { 
          // An unparsable difference, for example empty text in a disabled box, is only an error
          // for a probe flagged for MaxMin. Otherwise 0 is stored, so the probe still counts as
          // filled.
          if (retVal.IsMaxMinKalibration)
          {
            throw new AldetecGUIException(BaseForm.getText(TextIDs.IDT_ERR_PROBE_PARSE_GENERAL, iProbeNumber, m_iIDCheckroutine), exc);
          }
          else
          {
            retVal.setDiffMaxMinKalibrationFromString("0");
          }
        }
      }
      return retVal;
    }

    /// <summary>
    /// Puts the help text for the focused control into the help box. Each dynamic control's Tag
    /// holds the HelpTagObject set when it was created.
    /// </summary>
    private void OnItemGotFocus(object sender, EventArgs e)
    {
      Control ctrl = sender as Control;
      if (sender != null)
      {
        txtHelpInfo.Text = BaseForm.getHelpText4Control(ctrl);
      }
    }

    /// <summary>
    /// Shows the extra-info box only for types that need it, then reports a data change. Any
    /// failure inside, including the layout error thrown when no probe number comes back, is
    /// rewrapped with the type ID.
    /// </summary>
    private void OnProbeTypeChanged(object sender, EventArgs e)
    {
      ComboBox cmb = sender as ComboBox;
      if (cmb != null)
      {
        BaseListControlItem item = cmb.SelectedItem as BaseListControlItem;
        if (item != null)
        {
          int iID = item.ID;
          try
          {
            // Recovers the probe number from the combo's name, so only combos created by the
            // dynamic build map back to a row.
            int iProbeNumber = BaseUserControl.getNumberFromDynamicControl(cmb);
            if (iProbeNumber > -1)
            {
              bool bAdditionalNeeded = bProbeNeedsAdditionalInfo(iProbeNumber);
              string strControlName = getDynamicControlName(CTRL_NAME_TXT_ADDITIONALPROBEINFO, iProbeNumber);
              Control[] arr = tlLayouter.Controls.Find(strControlName, false);
              if (arr.Length == 1)
              {
                Control ctrl = arr[0];
                ctrl.Visible = bAdditionalNeeded;
              }
            }
            else
            {
              throw new AldetecGUIException("Fehler in Form-Layout. Keine oder zu viele Eingabefelder für Zusatzinfoseingabe für Tester gefunden. ermittelter Taster: " + iProbeNumber);
            }
          }
          catch (Exception exc)
          {
            throw new AldetecGUIException("Fehler beim Lesen des Tastertypen zu ID " + iID, exc);
          }
        }
      }
      // Runs even when sender is not a usable combo, so a type change always counts as edited
      // data.
      OnDataChanged(sender, e);
    }

    /// <summary>
    /// Enables probe n's difference box exactly when its MaxMin box is checked. The text is kept
    /// while the box is disabled.
    /// </summary>
    private void OnIsMaxMinKalibrationChanged(object sender, EventArgs e)
    {
      CheckBox chk = sender as CheckBox;
      if (chk != null)
      {
        bool bMustBeChecked = chk.Checked;
        int iProbeNumber = BaseUserControl.getNumberFromDynamicControl(chk);
        if (iProbeNumber > -1)
        {
          string strControlName = getDynamicControlName(CTRL_NAME_TXT_DIFFMAXMINKALIBRATION, iProbeNumber);
          Control[] arr = tlLayouter.Controls.Find(strControlName, false);
          if (arr.Length == 1)
          {
            Control ctrl = arr[0];
            ctrl.Enabled = bMustBeChecked;
          }
        }
        else
        {
          throw new AldetecGUIException("Fehler in Form-Layout. Keine oder zu viele Eingabefelder für Zusatzinfoseingabe für Tester gefunden. ermittelter Taster: " + iProbeNumber);
        }
      }
      OnDataChanged(sender, e);
    }

    /// <summary>
    /// Single forwarding point. The type and MaxMin handlers also end here, so every edit goes
    /// through OnDataChangedBase.
    /// </summary>
    private void OnDataChanged(object sender, EventArgs e)
    {
      OnDataChangedBase(sender, e);
    }

    /// <summary>
    /// Checks every dynamic text box and appends errors to the returned list. Boxes already flagged
    /// as non-plausible by the mandatory or numeric check skip the range check.
    /// lstPlausibleControls is passed by ref to the base helpers, which add to the caller's list.
    /// </summary>
    public List<PlausibilityError> findPlausibilityErrors(string strBaseErrorText, ref List<IValidateableControl> lstPlausibleControls)
    {
      Protron.Logic.Tools.checkParamsMandatory(new object[] { strBaseErrorText, lstPlausibleControls }, "strBaseErrorText", "lstPlausibleControls");
      List<PlausibilityError> lstErrorReturn = new List<PlausibilityError>();
      List<IValidateableControl> lstNonPlausibleControls = new List<IValidateableControl>();
      List<MaskedOutTextbox> lstTboxesZusatzInfo = BaseUserControl.getAllDynamicControls(CTRL_NAME_TXT_ADDITIONALPROBEINFO, tlLayouter);
      List<MaskedOutTextbox> lstTboxesSequence = BaseUserControl.getAllDynamicControls(CTRL_NAME_TXT_SEQUENCE, tlLayouter);
      List<MaskedOutTextbox> lstTboxesScans = BaseUserControl.getAllDynamicControls(CTRL_NAME_TXT_SCANS, tlLayouter);
      List<MaskedOutTextbox> lstTboxesFangbereich = BaseUserControl.getAllDynamicControls(CTRL_NAME_TXT_FANGBEREICH, tlLayouter);
      List<MaskedOutTextbox> lstTboxesDiffMaxMinKalibration = BaseUserControl.getAllDynamicControls(CTRL_NAME_TXT_DIFFMAXMINKALIBRATION, tlLayouter);

      // Extra info is only mandatory for probes whose current type needs it. Hidden boxes of other
      // types are not checked.
      foreach (MaskedOutTextbox tbox in lstTboxesZusatzInfo)
      {
        int iProbeNumber = BaseUserControl.getNumberFromDynamicControl(tbox.asControl);
        if (bProbeNeedsAdditionalInfo(iProbeNumber))
        {
          BaseUserControl.checkFieldPlausiMandatory(strBaseErrorText, ref lstErrorReturn, ref lstPlausibleControls, ref lstNonPlausibleControls, tbox);
        }
      }
      //Sequenz
      foreach (MaskedOutTextbox tbox in lstTboxesSequence)
      {
        BaseUserControl.checkFieldPlausiMandatory(strBaseErrorText, ref lstErrorReturn, ref lstPlausibleControls, ref lstNonPlausibleControls, tbox);
        BaseUserControl.checkFieldPlausiNumeric(strBaseErrorText, ref lstErrorReturn, ref lstPlausibleControls, ref lstNonPlausibleControls, tbox);
        try
        {
          if (!lstNonPlausibleControls.Contains(tbox))//nur bei unbeanstandeten Feldern weitermachen
          {
            // With 3 probes the allowed range is 1 to 3 inclusive, so 0 and 4 are range errors. A
            // parse failure, such as an overflowing digit string, is rethrown below as an
            // AldetecGUIException.
            int iVal = Int32.Parse(tbox.Text);
            int iMin = 1;
            int iMax = m_iMaxProbes; 
            bool bErr = iVal < iMin || iVal > iMax;
            BaseUserControl.addPlausiErrorRange2List(bErr, strBaseErrorText, TextIDs.IDT_UCPROBES_ERRPLAUSI_SEQUENCENR_RANGE, iMin, iMax, tbox, ref lstErrorReturn, ref lstPlausibleControls, ref lstNonPlausibleControls);
          }
        }
        catch (Exception e)
        {
          throw new AldetecGUIException(BaseForm.getText(TextIDs.IDT_UCPROBES_ERRPLAUSI_SEQUENCENR_GENERAL, tbox.Text), e);
        }
      }

      //Scans
      foreach (MaskedOutTextbox tbox in lstTboxesScans)
      {
        BaseUserControl.checkFieldPlausiMandatory(strBaseErrorText, ref lstErrorReturn, ref lstPlausibleControls, ref lstNonPlausibleControls, tbox);
        BaseUserControl.checkFieldPlausiNumeric(strBaseErrorText, ref lstErrorReturn, ref lstPlausibleControls, ref lstNonPlausibleControls, tbox);
        try
        {
          if (!lstNonPlausibleControls.Contains(tbox))//nur bei unbeanstandeten Feldern weitermachen
          {
            // Int32.Parse throws OverflowException for a digit string beyond int range. The catch
            // turns that into a AldetecGUIException.
            int iVal = Int32.Parse(tbox.Text);
            int iMin = m_iPlausiScansMin;
            int iMax = m_iPlausiScansMax;
            // The minimum is exclusive and the maximum inclusive. With limits 0 and 200, the value
            // 0 is an error, 1 and 200 pass, and 201 is an error.
            bool bErr = iVal <= iMin || iVal > iMax;
            BaseUserControl.addPlausiErrorRange2List(bErr, strBaseErrorText, TextIDs.IDT_UCPROBES_ERRPLAUSI_SCANS_RANGE, iMin, iMax, tbox, ref lstErrorReturn, ref lstPlausibleControls, ref lstNonPlausibleControls);
          }
        }
        catch (Exception e)
        {
          throw new AldetecGUIException(BaseForm.getText(TextIDs.IDT_UCPROBES_ERRPLAUSI_SCANS_GENERAL, tbox.Text), e);
        }
      }

      //Fangbereich
      foreach (MaskedOutTextbox tbox in lstTboxesFangbereich)
      {
        BaseUserControl.checkFieldPlausiMandatory(strBaseErrorText, ref lstErrorReturn, ref lstPlausibleControls, ref lstNonPlausibleControls, tbox);
        BaseUserControl.checkFieldPlausiNumeric(strBaseErrorText, ref lstErrorReturn, ref lstPlausibleControls, ref lstNonPlausibleControls, tbox);
        try
        {
          if (!lstNonPlausibleControls.Contains(tbox))//nur bei unbeanstandeten Feldern weitermachen
          {
            // float.Parse uses the current culture, so the decimal separator must match it. The
            // same exclusive-minimum, inclusive-maximum rule applies: with limits 0 and 1, 0
            // fails, 0.5 and 1 pass, and 1.01 fails.
            float fFaktor = float.Parse(tbox.Text);
            float fMin = m_fPlausiFangbereichMin;
            float fMax = m_fPlausiFangbereichMax;
            bool bErr = fFaktor <= fMin || fFaktor > fMax;
            BaseUserControl.addPlausiErrorRange2List(bErr, strBaseErrorText, TextIDs.IDT_UCPROBES_ERRPLAUSI_FANGBEREICH_RANGE, fMin, fMax, tbox, ref lstErrorReturn, ref lstPlausibleControls, ref lstNonPlausibleControls);
          }
        }
        catch (Exception e)
        {
          throw new AldetecGUIException(BaseForm.getText(TextIDs.IDT_UCPROBES_ERRPLAUSI_FANGBEREICH_GENERAL, tbox.Text), e);
        }
      }

      //DiffMaxMin
      foreach (MaskedOutTextbox tbox in lstTboxesDiffMaxMinKalibration)
      {
        // The matching MaxMin checkbox is found through the probe number in the text box's name.
        int iProbeNumber = BaseUserControl.getNumberFromDynamicControl(tbox.asControl);
        Control ctrl = BaseUserControl.getDynamicControl(CTRL_NAME_CHK_ISMAXMINKALIBRATION, iProbeNumber, tlLayouter);
        CheckBox chk = ctrl as CheckBox;
        if (chk != null)
        {
          if (chk.Checked)
          {
            BaseUserControl.checkFieldPlausiMandatory(strBaseErrorText, ref lstErrorReturn, ref lstPlausibleControls, ref lstNonPlausibleControls, tbox);
            BaseUserControl.checkFieldPlausiNumeric(strBaseErrorText, ref lstErrorReturn, ref lstPlausibleControls, ref lstNonPlausibleControls, tbox);
            try
            {
              if (!lstNonPlausibleControls.Contains(tbox))//nur bei unbeanstandeten Feldern weitermachen
              {
                float fValue = float.Parse(tbox.Text);
                float fMin = m_fPlausiDiffMaxMinMin;
                // Only a lower bound applies and the value must exceed it. With a limit of 0.5,
                // the value 0.5 fails and 0.6 passes.
                bool bErr = fValue <= m_fPlausiDiffMaxMinMin;
                BaseUserControl.addPlausiErrorRange2List(bErr, strBaseErrorText, TextIDs.IDT_UCPROBES_ERRPLAUSI_DIFFMAXMIN_RANGE, fMin, fMin, tbox, ref lstErrorReturn, ref lstPlausibleControls, ref lstNonPlausibleControls);
              }
            }
            catch (Exception e)
            {
              throw new AldetecGUIException(BaseForm.getText(TextIDs.IDT_UCPROBES_ERRPLAUSI_DIFFMAXMIN_GENERAL, tbox.Text), e);
            }
          }
          else//alle MBT-Taster, die nicht für MaxMin-Kalibrierung markiert sind, müssen ungeprüft rein, sonst wird die GUI nicht geschlossen
          {
            // Passing false reports the box as plausible without parsing its text, so any content
            // of a disabled box is accepted.
            BaseUserControl.addPlausiErrorRange2List(false, strBaseErrorText, TextIDs.IDT_UCPROBES_ERRPLAUSI_DIFFMAXMIN_RANGE, 0.0f, 0.0f, tbox, ref lstErrorReturn, ref lstPlausibleControls, ref lstNonPlausibleControls);
          }
        }
        else
        {
          throw new AldetecUnreachableException("keine Checkbox zu DiffMaxMinKalibration-Eingabefeld '" + tbox.Text + "' gefunden");
        }
      }
      return lstErrorReturn;
    }

    /// <summary>
    /// Saves probes 1, 2, 3, … until a probe is not filled. With 3 filled probes, numbers 1 to 3
    /// are updated, probe 4 returns an empty struct, and int.MinValue then ends the loop.
    /// </summary>
    public void saveDBData()
    {
      int iCnt = 1;//beginnen bei Nr. des Tasters und 1er hochzählen
      ProbeAccessor accessor = new ProbeAccessor();
      while (iCnt > 0)//läuft, bis kein vollständig gefüllter Taster mehr gefunden wird
      {
        ProbeInfoFieldsStruct row = getProbeValues(iCnt);
        if (row != null && row.IsFilled)
        {
          try
          {
            // The probe is addressed by check routine and probe number. A step event follows each
            // successful update, and a failure stops the save at that probe with its number in the
            // message.
            accessor.update(row.iIDProbeType, row.strAdditionalInfo, row.Sequence, row.Scans, row.bInverted, row.Fangbereich, row.IsMaxMinKalibration, row.DiffMaxMinKalibration, m_iIDCheckroutine, iCnt);
            raiseDBStepEvent();
          }
          catch (Exception exc)
          {
            throw new AldetecGUIException(BaseForm.getText(TextIDs.IDT_ERR_DB_UPDATE_PROBES, iCnt, m_iIDCheckroutine), exc);
          }
          iCnt++;
        }
        else
        {
          iCnt = int.MinValue;
        }
      }
    }

    /// <summary>
    /// Holds one probe's read-back values. Each numeric field starts at its type's MinValue as a
    /// "not set" marker. A setter whose parse fails throws before assigning, so the field keeps the
    /// marker.
    /// </summary>
    private class ProbeInfoFieldsStruct
    {
      public int iIDProbeType = int.MinValue;
      public string strAdditionalInfo = null;
      private int m_iSequence = int.MinValue;
      private int m_iScans = int.MinValue;
      public bool bInverted;
      private float m_fFangbereich = float.MinValue;
      public bool IsMaxMinKalibration { get; set; }
      private float m_fDiffMaxMinKalibration = float.MinValue;

      public void setSequenceFromString(string strSequence)
      {
        int iValue = int.MinValue;
        try
        {
          iValue = Int32.Parse(strSequence);
        }
        catch (Exception exc)
        {
          throw new AldetecGUIException(BaseForm.getText(TextIDs.IDT_ERR_PROBE_PARSE_SEQUENCE, strSequence), exc);
        }
        m_iSequence = iValue;
      }
      public int Sequence { get { return m_iSequence; } }

      public void setDiffMaxMinKalibrationFromString(string strDiffMaxMin)
      {
        float fValue = float.MinValue;
        try
        {
          // float.Parse reads the text in the current culture. The caller catches the exception
          // thrown here and may replace the value with "0".
          fValue = float.Parse(strDiffMaxMin);
        }
        catch (Exception exc)
        {
          throw new AldetecGUIException(BaseForm.getText(TextIDs.IDT_ERR_PROBE_PARSE_DIFFMAXMIN, strDiffMaxMin), exc);
        }
        m_fDiffMaxMinKalibration = fValue;
      }
      public float DiffMaxMinKalibration { get { return m_fDiffMaxMinKalibration; } }

      public void setScansFromString(string strScans)
      {
        int iValue = int.MinValue;
        try
        {
          iValue = Int32.Parse(strScans);
        }
        catch (Exception exc)
        {
          throw new AldetecGUIException(BaseForm.getText(TextIDs.IDT_ERR_PROBE_PARSE_SCANS, strScans), exc);
        }
        m_iScans = iValue;
      }
      public int Scans { get { return m_iScans; } }

      public void setFangbereichFromString(string strFangbereich)
      {
        float fValue = float.MinValue;
        try
        {
          fValue = float.Parse(strFangbereich);
        }
        catch (Exception exc)
        {
          throw new AldetecGUIException(BaseForm.getText(TextIDs.IDT_ERR_PROBE_PARSE_FANGBEREICH, strFangbereich), exc);
        }
        m_fFangbereich = fValue;
      }
      public float Fangbereich { get { return m_fFangbereich; } }


      /// <summary>
      /// True only when the type, the extra info (non-null) and all four numeric fields were set.
      /// The two flags always hold a value and are not part of the check.
      /// </summary>
      public bool IsFilled { get { return iIDProbeType != int.MinValue && strAdditionalInfo != null && m_iSequence != int.MinValue && m_iScans != int.MinValue && m_fFangbereich != float.MinValue && m_fDiffMaxMinKalibration != float.MinValue; } }
    }
  }
}
