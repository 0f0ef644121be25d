/*
 * Edits one characteristic of a check routine. The constructor localizes the fixed controls, fills
 * the math-function combo, adds one factor row per probe of the check routine, loads the
 * characteristic's record and then reads the configured plausibility limits.
 * findPlausibilityErrors checks the entered values against those limits and against each other.
 * saveDBData writes the characteristic, its math-function reference and every probe factor,
 * raising one step event per write. Factor boxes and probe labels are found again by a base name
 * plus a 1-based index, and each factor box's Tag carries the probe ID from loading through to
 * saving.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Aldetec.Protron.Logic.Resources;
using Aldetec.Protron.DBAccess.DatabaseTableAdapters;
using static Aldetec.Protron.DBAccess.Database;
using static Aldetec.Protron.Logic.Checkroutine.Characteristic;
using Aldetec.Components.WinControls;
using Aldetec.Protron.Logic.Structures;
using Aldetec.Components.ErrorHandling;
using Aldetec.Protron.Logic;
using Aldetec.Protron.GUI.Structures;
using Aldetec.Protron.GUI.Forms;


namespace Aldetec.Protron.GUI.UserControls
{
    public partial class ucCharacteristic : BaseUserControl, ILocalizeable, IWithDBData
    {
        #region properties
        /// <summary>
        /// Factor limits start at the full float range and are overwritten in the constructor from
        /// system data. A limit missing from system data becomes 0 through GetValueOrDefault.
        /// </summary>
        private float                               m_fMinAllowedFactor = float.MinValue;
        private float                               m_fMaxAllowedFactor = float.MaxValue;
        /// <summary>
        /// Upper bound for the sequence number. The constructor sets it to the number of
        /// characteristic rows in the check routine, and the lower bound is fixed at 1, so 6 rows
        /// allow 1 to 6.
        /// </summary>
        private int                                 m_iMaxAllowedSequencenumber = int.MaxValue;
        /// <summary>
        /// The decimal-places and sample-count bounds work like the factor bounds: they are
        /// replaced in the constructor, and a missing system value becomes 0.
        /// </summary>
        private int                                 m_iMinAllowedDecimalPlaces = int.MinValue;
        private int                                 m_iMaxAllowedDecimalPlaces = int.MaxValue;
        private int                                 m_iMinAllowedSampleCount = int.MinValue;
        private int                                 m_iMaxAllowedSampleCount = int.MaxValue;
        /// <summary>
        /// Number of this characteristic inside its check routine, not a row ID. Loading matches it
        /// against rowChar.Number, and every update uses it together with m_iIDCheckroutine to
        /// select the row.
        /// </summary>
        private int                                 m_iCharacteristicNr;
        /// <summary>
        /// ID of the owning check routine. Probe count, characteristic rows and all updates are
        /// scoped by it.
        /// </summary>
        private int                                 m_iIDCheckroutine;
        #endregion

        #region constants
        /// <summary>
        /// Base name of the generated factor boxes. getDynamicControlName combines it with an index
        /// from 1 to the probe count, and every later lookup rebuilds the name the same way.
        /// </summary>
        private const string                        CTRL_NAME_FACTOR = "txtFactor";
        /// <summary>
        /// Base name of the generated probe labels. localizeDynamicControls looks them up by the
        /// same base and index.
        /// </summary>
        private const string                        CTRL_NAME_LBL_PROBE = "lblProbe";
        /// <summary>
        /// The only characteristic number allowed to use the AvgM1To3 math function.
        /// findPlausibilityErrors reports that function on any other number.
        /// </summary>
        private const int                           CHARACTERISTICNUMBER_ALLOWED_MATHFUNCTION_AVGM1TO3 = 4;
        #endregion

        #region constructors
        /// <summary>
        /// The order of the steps matters. createControlsDynamic must run before
        /// fillControlsWithDBData, which fails unless it finds exactly one factor box for each
        /// stored factor. Each step's exception is wrapped with a message naming the step and the
        /// characteristic number.
        /// </summary>
        public ucCharacteristic(int iCharacteristicNr, int iIDCheckroutine)
        {
            // Creates the designer controls and wires their Enter and TextChanged handlers. Every
            // later step uses these controls.
            InitializeComponent();
            
            m_iCharacteristicNr = iCharacteristicNr;
            m_iIDCheckroutine = iIDCheckroutine;

            // Input filters are assigned here because the designer leaves AllowedRegEx null. The
            // value fields get the numeric pattern, and sequence number, decimal places and sample
            // count get the whole-number pattern.
            txtCharacteristicNameProtron.AllowedRegEx = Constants.REGEX_ALLOWED_CHARS_FOR_PROTRON;
            txtNominalValue.AllowedRegEx = Constants.REGEX_NUMERIC;
            txtSettingMaster.AllowedRegEx = Constants.REGEX_NUMERIC;
            txtUT.AllowedRegEx = Constants.REGEX_NUMERIC;
            txtLT.AllowedRegEx = Constants.REGEX_NUMERIC;
            txtUWL.AllowedRegEx = Constants.REGEX_NUMERIC;
            txtLWL.AllowedRegEx = Constants.REGEX_NUMERIC;
            txtSequenceNumber.AllowedRegEx = Constants.REGEX_NUMERIC_POSITIVE_NOFRACTION;
            txtDecimalPlaces.AllowedRegEx = Constants.REGEX_NUMERIC_POSITIVE_NOFRACTION;
            txtSampleCount.AllowedRegEx = Constants.REGEX_NUMERIC_POSITIVE_NOFRACTION;
            
            // Runs before any factor rows exist. Its call to localizeDynamicControls therefore
            // finds no probe label at index 1 and only rebuilds the combo.
            try { Localize(); }
            catch (Exception ex)
            { 
                throw new AldetecGUIException(
                      "Fehler beim Lokalisieren der statischen Controls für Merkmal " + iCharacteristicNr
                    , ex
                ); 
            }

            // Selects the first listed function as the default. The stored function replaces it
            // when the record is loaded.
            try { fillComboMath(0); }
            catch (Exception ex)
            {
                throw new AldetecGUIException(
                      "Fehler beim Füllen der Funktionsauswahl für Merkmal " + iCharacteristicNr
                    , ex
                );
            }

            // Adds the factor rows and then localizes them, so the probe labels have text before
            // the record is loaded.
            try { createControlsDynamic(); }
            catch (Exception ex)
            {
                throw new AldetecGUIException(
                      "Fehler beim Erzeugen der dynamischen Controls (Tasterfaktoren) für Merkmal " + iCharacteristicNr
                    , ex
                );
            }

            // Throws if the check routine has no characteristic with this number.
            try { fillControlsWithDBData(); }
            catch (Exception ex)
            {
                throw new AldetecGUIException(
                      "Fehler beim Füllen der Controls mit Merkmalsdaten aus Datenbank für Merkmal " + iCharacteristicNr
                    , ex
                );
            }

            // Supplies the configured limits read in the three blocks below.
            SystemdataAccessor      sysdata = new SystemdataAccessor();

            try {
                // If a read throws, the message is formatted with whatever the limit fields hold
                // at that point: the initial extremes or the minimum read just before.
                m_fMinAllowedFactor = sysdata.getMinimumAllowedFactor().GetValueOrDefault();
                m_fMaxAllowedFactor = sysdata.getMaximumAllowedFactor().GetValueOrDefault();
            }
            catch (Exception ex)
            {
                throw new AldetecGUIException(
                      getText(TextIDs.IDT_ERR_DB_GENERAL_READ
                            , getText(TextIDs.IDT_ERR_DB_STEP_READ_MINMAX_FACTORS, m_fMinAllowedFactor, m_fMaxAllowedFactor))
                    , ex
                );
            }

            try
            {
                                                                        // there seem to be bugs with "MIN(ID)", "MAX(ID)" on sql platform in general (for others as well, not just this one)
                                                                        // so select all rows instead and count the rows
                CharacteristicAccessor                  characteristic = new CharacteristicAccessor();
                // All rows are read only so they can be counted.
                Aldetec.Protron.DBAccess.Database.CharacteristicDataTable
                                                        dt_Characteristics = characteristic.getByIDCheckroutine(m_iIDCheckroutine);
                
                // The row count becomes the largest allowed sequence number.
                m_iMaxAllowedSequencenumber = dt_Characteristics.Rows.Count;
            }
            catch (Exception ex)
            {
                throw new AldetecGUIException(
                      getText(TextIDs.IDT_ERR_DB_GENERAL_READ
                            , getText(TextIDs.IDT_ERR_DB_STEP_READ_MAX_SEQUENZNUMBER, m_iMaxAllowedSequencenumber))
                    , ex
                );
            }

            try { 
                // Nullable results are cast to int, and a missing value becomes 0.
                m_iMinAllowedDecimalPlaces = (int)sysdata.getPlausiDecimalPlacesMin().GetValueOrDefault();
                m_iMaxAllowedDecimalPlaces = (int)sysdata.getPlausiDecimalPlacesMax().GetValueOrDefault();
            }
            catch (Exception ex)
            {
                throw new AldetecGUIException(
                      getText(TextIDs.IDT_ERR_DB_GENERAL_READ
                            , getText(TextIDs.IDT_ERR_DB_STEP_READ_MINMAX_DECIMALPLACES, m_iMinAllowedDecimalPlaces, m_iMaxAllowedDecimalPlaces))
                    , ex
                );
            }

            try
            {
                // Same pattern as for decimal places: a missing minimum or maximum becomes 0.
                m_iMinAllowedSampleCount = (int)sysdata.getPlausiSampleCountMin().GetValueOrDefault();
                m_iMaxAllowedSampleCount = (int)sysdata.getPlausiSampleCountMax().GetValueOrDefault();
            }
            catch (Exception ex)
            {
                throw new AldetecGUIException(
                      getText(TextIDs.IDT_ERR_DB_GENERAL_READ
                            , getText(TextIDs.IDT_ERR_DB_STEP_READ_MINMAX_SAMPLECOUNT, m_iMinAllowedSampleCount, m_iMaxAllowedSampleCount))
                    , ex
                );
            }
        }
        #endregion

        #region methods

        #region private
        /// <summary>
        /// Appends one row per probe to tlContainer, starting at row 3 below the heading, name and
        /// function rows. Column 3 holds "+" from the second probe on, column 4 the factor box,
        /// column 5 "*" and column 6 the probe label. With 2 probes this fills rows 3 and 4, puts a
        /// "+" only in row 4 and sets RowCount to 6.
        /// </summary>
        protected void createControlsDynamic()
        {
            // Layout of the user control is held off while rows are added and resumed at the end
            // without forcing a layout pass.
            SuspendLayout();

            ProbeAccessor               probe = new ProbeAccessor();
            // A missing probe count becomes 0. The loop then adds nothing and RowCount ends up at
            // 4.
            int                         iProbeCount = probe.getProbeCountForCheckroutine(m_iIDCheckroutine).GetValueOrDefault();

            const int                   iInitialControlsCount_eachColumn = 3;// one at indices 0-2 (0-based)
            // i is the table row, and i - 3 + 1 is the 1-based probe index used in names, display
            // texts and help arguments.
            for (int i = iInitialControlsCount_eachColumn; i < iProbeCount + iInitialControlsCount_eachColumn; i++)
            {
                // The first probe row gets no plus sign, so the rows read as factor1 * probe1 +
                // factor2 * probe2 and so on.
                if (i > iInitialControlsCount_eachColumn)
                {
                    var lblPlus = new Label();
                    lblPlus.Text        = "+";
                    lblPlus.TextAlign   = ContentAlignment.MiddleRight;
                    lblPlus.Anchor      = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
                    tlContainer.Controls.Add(lblPlus, 3, i);
                }
                // factor
                string      strName_factor = getDynamicControlName(CTRL_NAME_FACTOR, (i - iInitialControlsCount_eachColumn) + 1);// [1 ... probecount]

                // Created with the generated name so that Controls.Find in fillControlsWithDBData
                // and saveDBData can locate it by index.
                var txtFactor = new MaskedOutTextbox(strName_factor);
                // Numbered display text for this factor box.
                txtFactor.displayText = BaseForm.getText(TextIDs.IDT_UCCHAR_FACTOR_DISPLAYTEXT, (i - iInitialControlsCount_eachColumn) + 1);
                txtFactor.AllowedRegEx  = Constants.REGEX_NUMERIC;
                // The ID slot starts as int.MinValue. fillControlsWithDBData overwrites it with
                // the probe ID, and saveDBData reads it back to address the factor row.
                txtFactor.Tag           = new HelpTagObjectWithID(TextIDs.IDT_UCCHAR_HLP_FACTOR, new object[] { (i - iInitialControlsCount_eachColumn) + 1 }, int.MinValue);
                // placeholder (ID of taster) set at fill from db
                txtFactor.Anchor        = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                // Shows this factor box's help text on focus, as the designer's Enter handlers do
                // for the fixed fields.
                txtFactor.GotFocus      += OnControlGotFocus;
                txtFactor.Width         = 50;
                txtFactor.TextChanged   += OnDataChanged;

                // Placed in column 4, under the factor heading.
                tlContainer.Controls.Add(txtFactor, 4, i);

                // asterisk
                var lblAsterisk = new Label();
                lblAsterisk.Text = "*";
                lblAsterisk.TextAlign   = ContentAlignment.MiddleCenter;
                lblAsterisk.Anchor      = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
                tlContainer.Controls.Add(lblAsterisk, 5, i);

                // probe name
                var lblProbe = new Label();
                // Named for lookup by index. Its text is set in localizeDynamicControls, so the
                // label is blank until then.
                lblProbe.Name = getDynamicControlName(CTRL_NAME_LBL_PROBE, (i - iInitialControlsCount_eachColumn) + 1);
                lblProbe.TextAlign = ContentAlignment.MiddleLeft;
                lblProbe.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
                lblProbe.AutoSize   = true;
                tlContainer.Controls.Add(lblProbe, 6, i);
            }

            // With 3 probes this gives 7 rows: rows 0 to 5 are used and row 6 is left empty.
            tlContainer.RowCount =  iProbeCount + iInitialControlsCount_eachColumn + 1; // init controls count + probe count + remaining space (shall remain unused)

            // Gives the new probe labels their text and rebuilds the combo in the current
            // language.
            localizeDynamicControls();

            ResumeLayout(false);
        }

        /// <summary>
        /// Probe labels are taken at index 1, 2 and so on until the first missing one, so only a
        /// gapless run of labels gets texts. The combo is then rebuilt, because its entries carry
        /// localized names.
        /// </summary>
        private void localizeDynamicControls()
        {
            bool                        bMore = true;
            int                         iIdx = 1;
            while (bMore)
            {
                var ctrlProbe = getDynamicControl(CTRL_NAME_LBL_PROBE, iIdx, tlContainer);
                if (ctrlProbe != null) 
                { 
                    // The label text is formatted with the probe index, so labels read per probe
                    // number.
                    ctrlProbe.Text = getText(TextIDs.IDT_UCCHAR_LBLHEAD_PROBE, iIdx); 
                    iIdx++; 
                }
                else
                {
                    bMore = false;
                }
            }

            // The list is rebuilt from the database in the new language and the selection is
            // restored by index, then by the item (its ID): an entry added by
            // ensureMathFunctionAvgM1To3Exists, which the rebuilt list leaves out when Constants
            // hides it, is added back. Before the first fill, SelectedIndex is -1, which
            // fillComboMath clamps to 0.
            object itemSelected = cmbMathematicalFunction.SelectedItem;
            fillComboMath(cmbMathematicalFunction.SelectedIndex);
            if (itemSelected != null && !cmbMathematicalFunction.Items.Contains(itemSelected))
            {
                ensureMathFunctionAvgM1To3Exists();
                cmbMathematicalFunction.SelectedItem = itemSelected;
            }
        }

        /// <summary>
        /// Uses the localized text when the row has a localization entry and the raw Name
        /// otherwise. The item keeps the row ID, which selection and saving use.
        /// </summary>
        protected void addMathFunctionDBEntry2Combobox(MathFunctionsRow rowMathFunction)
        {
            string                      strText = rowMathFunction.IsIDTextLocalizeEntryNull() ? rowMathFunction.Name : BaseForm.getText(rowMathFunction.IDTextLocalizeEntry);
            BaseListControlItem         item = new BaseListControlItem(rowMathFunction.ID, strText);
            cmbMathematicalFunction.Items.Add(item);
        }

        /// <summary>
        /// Rebuilds the list from all math functions and leaves out AvgM1To3 unless
        /// Constants.CharAllowMathFunctionAvgM1To3 allows it. The requested index is then clamped:
        /// with 5 entries, 7 becomes 4 and -1 becomes 0.
        /// </summary>
        protected void fillComboMath(int iIndex2Select)
        {
            MathFunctionsAccessor mathFunction = new MathFunctionsAccessor();
            MathFunctionsDataTable dt_MathFunctions = mathFunction.getAll();

            // Clearing drops any entry added earlier by ensureMathFunctionAvgM1To3Exists;
            // localizeDynamicControls adds it back if it was selected.
            cmbMathematicalFunction.Items.Clear();

            foreach (MathFunctionsRow rowMathFunction in dt_MathFunctions)
            {
                bool            bShouldBeShown  = true;
                
                // The hidden entry is recognised by its IDExportable value, not by its row ID.
                if (rowMathFunction.IDExportable == (int)MathFunctions.AvgM1To3)
                {
                    bShouldBeShown = Constants.CharAllowMathFunctionAvgM1To3;
                }

                if (bShouldBeShown)
                {
                    addMathFunctionDBEntry2Combobox(rowMathFunction);
                }
            }

            if (iIndex2Select < 0)
            {
                iIndex2Select = 0;
            }
            // On an empty list this clamp sets the index to -1.
            if (iIndex2Select >= cmbMathematicalFunction.Items.Count)
            {
                iIndex2Select = cmbMathematicalFunction.Items.Count - 1;
            }
            // Catches the empty-list case, so nothing is selected and no out-of-range index is
            // set.
            if (iIndex2Select > -1 && cmbMathematicalFunction.Items.Count > iIndex2Select)
            {
                cmbMathematicalFunction.SelectedIndex = iIndex2Select;
            }
        }

        /// <summary>
        /// Adds the AvgM1To3 entry even when the flag hides it, so a record or selection that uses
        /// it can still be shown. Only the first matching row is used, and nothing happens if the
        /// database has none.
        /// </summary>
        protected void ensureMathFunctionAvgM1To3Exists()
        {
            MathFunctionsAccessor mathFunction = new MathFunctionsAccessor();
            MathFunctionsDataTable dt_MathFunctions = mathFunction.getByIDExportable((int)MathFunctions.AvgM1To3);

            if (dt_MathFunctions != null && dt_MathFunctions.Rows.Count > 0)
            {
                MathFunctionsRow            rowMathFunction = dt_MathFunctions[0];
                // Uses a fresh item carrying only the row ID, the same lookup
                // fillControlsWithDBData uses to select, so matching depends on items comparing
                // equal by ID.
                if (!cmbMathematicalFunction.Items.Contains(new BaseListControlItem(rowMathFunction.ID, null)))
                {
                    addMathFunctionDBEntry2Combobox(rowMathFunction);
                }
            }
        }

        /// <summary>
        /// Scans the check routine's characteristics for the one whose Number matches, fills every
        /// field from it and then its probe factors. It stops at the first match, so a duplicate
        /// number loads only the first row. If nothing matches it throws after the loop.
        /// </summary>
        protected void fillControlsWithDBData()
        {
            bool                            bOkay = false;
            CharacteristicAccessor          characteristics = new CharacteristicAccessor();
            CharacteristicDataTable         dt_Characteristic = characteristics.getByIDCheckroutine(m_iIDCheckroutine);

            foreach (CharacteristicRow rowChar in dt_Characteristic)
            {
                if (rowChar.Number == m_iCharacteristicNr)
                {
                    bOkay = true;

                    // Makes sure the stored function is in the list before it is selected.
                    if (rowChar.IDMathfunction == (int)MathFunctions.AvgM1To3)
                    {
                        ensureMathFunctionAvgM1To3Exists();
                    }
                    // Selects by ID through a fresh item, as in ensureMathFunctionAvgM1To3Exists.
                    cmbMathematicalFunction.SelectedItem = new BaseListControlItem(rowChar.IDMathfunction, null);
                    txtCharacteristicName.Text = rowChar.Name;
                    txtCharacteristicNameProtron.Text = rowChar.NameProtron;
                    // Numbers are written with ToString in the current culture, and saveDBData and
                    // findPlausibilityErrors parse them back in the same culture.
                    txtNominalValue.Text = rowChar.ValueNominal.ToString();
                    txtSettingMaster.Text = rowChar.ValueSettingMaster.ToString();
                    txtUT.Text = rowChar.ValueUT.ToString();
                    txtLT.Text = rowChar.ValueLT.ToString();
                    txtUWL.Text = rowChar.ValueUWL.ToString();
                    txtLWL.Text = rowChar.ValueLWL.ToString();
                    txtSequenceNumber.Text = rowChar.SequenceNumber.ToString();
                    txtDecimalPlaces.Text = rowChar.DecimalPlaces.ToString();
                    txtSampleCount.Text = rowChar.SampleCount.ToString();

                    ProbeCharacteristicFactorsJoinAccessor
                                                    probejoin = new ProbeCharacteristicFactorsJoinAccessor();
                    ProbeCharacteristicFactorsJoinedDataTable
                                                    dt_ProbeFactors = probejoin.getByIDCharacteristic(rowChar.ID);

                    // Factors are matched to boxes by position, not by probe: the n-th joined row
                    // goes into factor box n. For example, rows for probes 7 and 9 set box 1's Tag
                    // ID to 7 and box 2's to 9.
                    int                             iIdxControlFactor = 1;
                    foreach (ProbeCharacteristicFactorsJoinedRow rowProbeFactor in dt_ProbeFactors)
                    {
                        // The post-increment moves on to the next box for the next row.
                        string                      strFactorCtrlName = getDynamicControlName(CTRL_NAME_FACTOR, iIdxControlFactor++);
                        var                         arrControl = tlContainer.Controls.Find(strFactorCtrlName, false);

                        // More factor rows than boxes find no control, and duplicate names find
                        // several. Both cases throw below.
                        if (arrControl.Length == 1)
                        {
                            var                     txtProbeFactor = arrControl[0];

                            txtProbeFactor.Text = rowProbeFactor.Factor.ToString();
                            HelpTagObjectWithID     objHelpTag = txtProbeFactor.Tag as HelpTagObjectWithID;
                            if (objHelpTag != null)
                            {
                                // Stores the probe ID that saveDBData later uses to address this
                                // factor.
                                objHelpTag.ID = rowProbeFactor.IDProbe;
                            }
                            else
                            {
                                // Every factor box gets a HelpTagObjectWithID when it is created,
                                // so any other Tag type stops the load.
                                throw new AldetecUnreachableException("an Faktor-Feld " + rowProbeFactor.Number + " ist falscher Objekttyp als Tag gespeichert: " + txtProbeFactor.Tag);
                            }
                        }
                        else
                        {
                            throw new AldetecGUIException("Fehler in Datenbank. Kein oder zu viele Eingabefelder für Faktor für Taster " + rowProbeFactor.Number + " gefunden (" + arrControl.Length + " Stück gefunden)");
                        }
                    }

                    // Stops at the first matching characteristic.
                    break;
                }
            }
            if (!bOkay)
            {
                throw new AldetecGUIException("Fehler in Datenbank. Keinen Datensatz für Merkmal " + m_iCharacteristicNr + " gefunden" );
            }
        }

        /// <summary>
        /// The help box text comes from BaseForm for the focused control.
        /// </summary>
        protected void updateHelpText(Control ctrlSender)
        {
            txtHelpInfo.Text = BaseForm.getHelpText4Control(ctrlSender);
        }

        /// <summary>
        /// Judges two controls together against one cross-field rule. On error both move to the
        /// unplausible list and two errors sharing one help tag are added; the second is created
        /// with a false flag. On success both move to the plausible list.
        /// </summary>
        private void addPlausiErrorMultiControl2List(bool bIsError, string strBaseErrorText
                                        , TextIDs textIDErrortext
                                        , IValidateableControl ctrl1
                                        , IValidateableControl ctrl2
                                        , ref List<PlausibilityError> lst2Add
                                        , ref List<IValidateableControl> lstPlausibleControls
                                        , ref List<IValidateableControl> lstUnplausibleControls
                                        )
        {
            if (bIsError)
            {
                lstUnplausibleControls.AddRange(new IValidateableControl[] { ctrl1, ctrl2 });
                lstPlausibleControls.Remove(ctrl1);
                lstPlausibleControls.Remove(ctrl2);
                
                // The message is built from both controls' validation content, so both values
                // appear in one text.
                HelpTagObject         objHelpTag = new HelpTagObject(textIDErrortext, strBaseErrorText, ctrl1.validationContent, ctrl2.validationContent);

                lst2Add.Add(new PlausibilityError(ctrl1, objHelpTag));
                lst2Add.Add(new PlausibilityError(ctrl2, objHelpTag, false));
            }
            else
            {
                lstPlausibleControls.AddRange(new IValidateableControl[] { ctrl1, ctrl2 });
                lstUnplausibleControls.Remove(ctrl1);
                lstUnplausibleControls.Remove(ctrl2);
            }
        }
        #endregion

        #region public
        #region interface IWithLocalizeableChilds
        /// <summary>
        /// Sets all static label texts and the displayText of each input, then the dynamic parts.
        /// It can be called again to switch language, because it only overwrites texts.
        /// </summary>
        public override void Localize()
        {
            lblAsterisk.Text = BaseForm.getText(TextIDs.IDT_UCCHAR_LBLHEAD_ASTERISK);
            lblCharacteristicName.Text = BaseForm.getText(TextIDs.IDT_UCCHAR_LBLHEAD_CHARACTERISTICSNAME);
            lblFactor.Text = BaseForm.getText(TextIDs.IDT_UCCHAR_LBLHEAD_FACTOR);
            lblMathematicalFunction.Text = BaseForm.getText(TextIDs.IDT_UCCHAR_LBLHEAD_MATHEMATICALFUNCTION);
            // Row labels are formatted with the characteristic number.
            lblCharacteristicNumber.Text = GUI.Forms.BaseForm.getText(TextIDs.IDT_UCCHAR_LBLROW_CHARACTERISTIC, m_iCharacteristicNr);
            lblCharacteristicProtron.Text = GUI.Forms.BaseForm.getText(TextIDs.IDT_UCCHAR_LBLROW_CHARACTERISTICPROTRON, m_iCharacteristicNr);
            lblProbe.Text = BaseForm.getText(TextIDs.IDT_UCCHAR_LBLHEAD_PROBE);
            grpHelp.Text = BaseForm.getText(TextIDs.IDT_DLG_GLOBAL_LBL_GRPHELP);
            lblNominalValue.Text = BaseForm.getText(TextIDs.IDT_UCCHAR_LBL_NOMINALVALUE);
            lblUnitNominalValue.Text = BaseForm.getText(TextIDs.IDT_UCCHAR_LBL_UNIT_NOMINALVALUE);
            lblSettingMaster.Text = BaseForm.getText(TextIDs.IDT_UCCHAR_LBL_SETTINGMASTER);
            lblUnitSettingMaster.Text = BaseForm.getText(TextIDs.IDT_UCCHAR_LBL_UNIT_SETTINGMASTER);
            lblUT.Text = BaseForm.getText(TextIDs.IDT_UCCHAR_LBL_UT);
            lblUnitUT.Text = BaseForm.getText(TextIDs.IDT_UCCHAR_LBL_UNIT_UT);
            lblLT.Text = BaseForm.getText(TextIDs.IDT_UCCHAR_LBL_LT);
            lblUnitLT.Text = BaseForm.getText(TextIDs.IDT_UCCHAR_LBL_UNIT_LT);
            lblUWL.Text = BaseForm.getText(TextIDs.IDT_UCCHAR_LBL_UWL);
            lblUnitUWL.Text = BaseForm.getText(TextIDs.IDT_UCCHAR_LBL_UNIT_UWL);
            lblLWL.Text = BaseForm.getText(TextIDs.IDT_UCCHAR_LBL_LWL);
            lblUnitLWL.Text = BaseForm.getText(TextIDs.IDT_UCCHAR_LBL_UNIT_LWL);
            lblSequenceNumber.Text = BaseForm.getText(TextIDs.IDT_UCCHAR_LBL_SEQUENCENUMBER);
            // Uses getText directly instead of BaseForm.getText, like the sample-count texts
            // below.
            lblDecimalPlaces.Text = getText(TextIDs.IDT_UCCHAR_LBL_DECIMALPLACES);
            lblSampleCount.Text = getText(TextIDs.IDT_UCCHAR_LBL_SAMPLECOUNT);
            txtCharacteristicName.displayText = BaseForm.getText(TextIDs.IDT_UCCHAR_LBLHEAD_CHARACTERISTICSNAME);
            txtCharacteristicNameProtron.displayText = BaseForm.getText(TextIDs.IDT_UCCHAR_LBLROW_CHARACTERISTICPROTRON, m_iCharacteristicNr);
            txtNominalValue.displayText = BaseForm.getText(TextIDs.IDT_UCCHAR_LBL_NOMINALVALUE);
            txtSettingMaster.displayText = BaseForm.getText(TextIDs.IDT_UCCHAR_LBL_SETTINGMASTER);
            txtUT.displayText = BaseForm.getText(TextIDs.IDT_UCCHAR_LBL_UT);
            txtLT.displayText = BaseForm.getText(TextIDs.IDT_UCCHAR_LBL_LT);
            txtUWL.displayText = BaseForm.getText(TextIDs.IDT_UCCHAR_LBL_UWL);
            txtLWL.displayText = BaseForm.getText(TextIDs.IDT_UCCHAR_LBL_LWL);
            txtSequenceNumber.displayText = BaseForm.getText(TextIDs.IDT_UCCHAR_LBL_SEQUENCENUMBER);
            txtDecimalPlaces.displayText = getText(TextIDs.IDT_UCCHAR_LBL_DECIMALPLACES);
            txtSampleCount.displayText = getText(TextIDs.IDT_UCCHAR_LBL_SAMPLECOUNT);
            // Copies the label text set above, so this line must stay after it.
            cmbMathematicalFunction.displayText = lblMathematicalFunction.Text;

            // Refreshes probe labels and the combo for the same language.
            localizeDynamicControls();
        }
        #endregion

        #region Eventhandler
        /// <summary>
        /// Shows the help text of the control that received focus. The designer wires it to Enter
        /// for fixed controls, and createControlsDynamic wires it to GotFocus for factor boxes.
        /// </summary>
        private void OnControlGotFocus(object sender, EventArgs e)
        {
            Control             ctrl = sender as Control;
            if (sender != null)
            {
                updateHelpText(ctrl);
            }
        }
        /// <summary>
        /// Every edit and every combo selection is passed to the base class's change handling.
        /// </summary>
        private void OnDataChanged(object sender, EventArgs e)
        {
            OnDataChangedBase(sender, e);
        }
        #endregion

        #region interface IWithDBData
        /// <summary>
        /// The 3 fixed steps match the three raiseDBStepEvent calls before the factor loop, and
        /// each factor adds one more: the factor boxes are counted as the save loop walks them
        /// (one per probe of this check routine). For example, 4 probes give 7 steps.
        /// </summary>
        public override int saveDBDataStepCount
        {
            get 
            {
                int         iStepCount = 3;
                try
                { 
                    // Counts the existing factor boxes. If the lookup throws, the count stays at
                    // 3.
                    iStepCount += getAllDynamicControls(CTRL_NAME_FACTOR, tlContainer).Count;
                }
                catch (Exception)
                {
                    // leave a try catch, even though providing unreachable exceptions, due to interface contract where one can not say what sequence things actually IS called
                }
                return iStepCount;
            }
        }

        /// <summary>
        /// Parses every field before writing anything, so a bad value stops the save before any
        /// update. The updates then run in order: characteristic values, math-function reference,
        /// then one factor per box. Each is followed by raiseDBStepEvent, which gives the 3 +
        /// factor count steps announced by saveDBDataStepCount.
        /// </summary>
        public void saveDBData()
        {
            decimal                         decNominalValue, decSettingMaster, decUT, decLT, decUWL, decLWL;
            int                             iSequenceNumber, iDecimals, iSamplecount;

            try
            {
                // Parsing uses the current culture, as the loaded texts do. Empty text fails and
                // is reported as a parse error.
                decNominalValue = decimal.Parse(txtNominalValue.Text);
                decSettingMaster = decimal.Parse(txtSettingMaster.Text);
                decUT = decimal.Parse(txtUT.Text);
                decLT = decimal.Parse(txtLT.Text);
                decUWL = decimal.Parse(txtUWL.Text);
                decLWL = decimal.Parse(txtLWL.Text);
                iSequenceNumber = int.Parse(txtSequenceNumber.Text);
                iDecimals = int.Parse(txtDecimalPlaces.Text);
                iSamplecount = int.Parse(txtSampleCount.Text);
            }
            catch (Exception ex)
            {
                throw new AldetecGUIException(BaseForm.getText(TextIDs.IDT_ERR_CHAR_PARSEERROR, m_iCharacteristicNr, m_iIDCheckroutine), ex);
            }
            
            raiseDBStepEvent();
            
            try
            {
                CharacteristicAccessor          characteristic = new CharacteristicAccessor();

                // The row is chosen by check routine ID and characteristic number, not by row ID.
                int                             iRowsAffected = characteristic.update(
                                                                      txtCharacteristicName.Text
                                                                    , txtCharacteristicNameProtron.Text
                                                                    , decNominalValue
                                                                    , decSettingMaster
                                                                    , decUT
                                                                    , decLT
                                                                    , decUWL
                                                                    , decLWL
                                                                    , iSequenceNumber
                                                                    , iDecimals
                                                                    , iSamplecount
                                                                    , m_iIDCheckroutine
                                                                    , m_iCharacteristicNr
                                                                );

                // 0 rows means no matching record and more than 1 means duplicate numbers. The
                // exception thrown here is caught just below and wrapped again as an update error.
                if (iRowsAffected != 1)
                {
                    throw new AldetecGUIException(BaseForm.getText(TextIDs.IDT_ERR_CHAR_UPDATEROW_COUNT, m_iCharacteristicNr, m_iIDCheckroutine, iRowsAffected));
                }
            }
            catch (Exception ex)
            {
                throw new AldetecGUIException(BaseForm.getText(TextIDs.IDT_ERR_DB_UPDATE_CHARACTERISTIC, m_iCharacteristicNr, m_iIDCheckroutine), ex);
            }

            raiseDBStepEvent();

            // With no selection the reference is not written, but the step event after it still
            // fires, so the step count stays correct.
            BaseListControlItem             item = cmbMathematicalFunction.SelectedItem as BaseListControlItem;
            if (item != null)
            {
                try
                {
                    CharacteristicAccessor          characteristic = new CharacteristicAccessor();

                    int                             iRowsAffected = characteristic.updateReferenceMathFunction(
                                                                              item.ID
                                                                            , m_iIDCheckroutine
                                                                            , m_iCharacteristicNr
                                                                        );

                    if (iRowsAffected != 1)
                    {
                        throw new AldetecGUIException(BaseForm.getText(TextIDs.IDT_ERR_CHAR_UPDATEROW_COUNT_MATH, m_iCharacteristicNr, m_iIDCheckroutine, iRowsAffected));
                    }
                }
                catch (Exception ex)
                {
                    throw new AldetecGUIException(BaseForm.getText(TextIDs.IDT_ERR_DB_UPDATE_CHARACTERISTIC_MATH, m_iCharacteristicNr, m_iIDCheckroutine), ex);
                }
            }

            raiseDBStepEvent();

            // Walks factor boxes 1, 2 and so on until a name finds no single control. int.MinValue
            // ends the loop.
            int                             i = 1;
            CharacteristicFactorsAccessor   charfact = new CharacteristicFactorsAccessor();
            CharacteristicAccessor          characteristicLookup = new CharacteristicAccessor();

            while (i > 0)
            {
                string                      strFactorCtrlName = getDynamicControlName(CTRL_NAME_FACTOR, i);
                var                         arrControl = tlContainer.Controls.Find(strFactorCtrlName, false);
                if (arrControl.Length == 1)
                {
                    var                     ctrlFactor = arrControl[0];
                    decimal                 decFactor;

                    try
                    {
                        decFactor = decimal.Parse(ctrlFactor.Text);
                    }
                    catch (Exception ex)
                    {
                        throw new AldetecGUIException(BaseForm.getText(TextIDs.IDT_ERR_CHAR_PARSEERROR, m_iCharacteristicNr, m_iIDCheckroutine), ex);
                    }
                    // The probe ID was placed in the Tag during loading. A box whose Tag was never
                    // filled keeps int.MinValue.
                    HelpTagObjectWithID         objHelpTag = ctrlFactor.Tag as HelpTagObjectWithID;
                    int                         iIDProbe;
                    if (objHelpTag != null)
                    {
                        iIDProbe = objHelpTag.ID;
                    }
                    else
                    {
                        throw new AldetecGUIException(BaseForm.getText(TextIDs.IDT_ERR_CHAR_GET_PROBEID_FROM_CONTROL, i, m_iCharacteristicNr, m_iIDCheckroutine));
                    }

                    // Factor rows are keyed by characteristic row ID and probe ID, so the row ID
                    // is looked up from check routine and number for each box.
                    CharacteristicDataTable     dt_Characteristic_Row = characteristicLookup.get1ByIDCheckroutineAndNumber(m_iIDCheckroutine, m_iCharacteristicNr);
                    // Exactly one row must match, otherwise the save stops with the number of rows
                    // found.
                    if (dt_Characteristic_Row.Rows.Count == 1)
                    {
                        CharacteristicRow       row_Characteristic = dt_Characteristic_Row[0];
                        int                     iIDCharacteristic = row_Characteristic.ID;

                        try
                        {
                            int                     iRowsAffected = charfact.updateFactor(
                                                                              decFactor
                                                                            , iIDCharacteristic
                                                                            , iIDProbe
                                                                        );
                            // Each factor update must change exactly one row.
                            if (iRowsAffected != 1)
                            {
                                throw new AldetecGUIException(BaseForm.getText(TextIDs.IDT_ERR_CHAR_UPDATEROW_COUNT_FACTORS, i, m_iCharacteristicNr, m_iIDCheckroutine, iRowsAffected));
                            }
                        }
                        catch (Exception ex)
                        {
                            throw new AldetecGUIException(BaseForm.getText(TextIDs.IDT_ERR_DB_UPDATE_FACTORS, m_iCharacteristicNr, i, m_iIDCheckroutine), ex);
                        }
                    }
                    else
                    {
                        throw new AldetecGUIException(BaseForm.getText(TextIDs.IDT_ERR_CHAR_GET_CHARACTERISTIC_ID_FOR_NUMBER, i, dt_Characteristic_Row.Rows.Count, m_iCharacteristicNr, m_iIDCheckroutine));
                    }

                    // One step event per saved factor.
                    raiseDBStepEvent();

                    i++;
                }
                else
                {

                    i = int.MinValue;                    
                }
            }
        }
        #endregion

        #region interface IWithPlausibilityErrors
        /// <summary>
        /// Returns this characteristic's plausibility errors and updates the caller's plausible
        /// list, while failures are collected in a local list. Mandatory checks run first, then the
        /// factors, then numeric checks, then cross-field and range rules. Each later rule is
        /// skipped for controls already marked unplausible, so one control is not reported again by
        /// later rules and an earlier failure is not turned back into a pass.
        /// </summary>
        public List<PlausibilityError> findPlausibilityErrors(string strBaseErrorText, ref List<IValidateableControl> lstPlausibleControls)
        {
            List<PlausibilityError>         vReturn = new List<PlausibilityError>();
            List<IValidateableControl>      lstUnplausibleControls = new List<IValidateableControl>();

            checkFieldPlausiMandatory(strBaseErrorText, ref vReturn, ref lstPlausibleControls, ref lstUnplausibleControls
                                                , txtCharacteristicName
                                                );
            // Normalizes the text in place before checking it. If the value changes, the
            // TextChanged handler fires as for a user edit.
            txtCharacteristicNameProtron.Text = Logic.Tools.makeProtronCompatibleTextAsString(txtCharacteristicNameProtron.Text);
            checkFieldPlausiMandatory(strBaseErrorText, ref vReturn, ref lstPlausibleControls, ref lstUnplausibleControls
                                                , txtCharacteristicNameProtron
                                                );
            checkFieldPlausiMandatory(strBaseErrorText, ref vReturn, ref lstPlausibleControls, ref lstUnplausibleControls
                                                , txtNominalValue
                                                );
            checkFieldPlausiMandatory(strBaseErrorText, ref vReturn, ref lstPlausibleControls, ref lstUnplausibleControls
                                                , txtSettingMaster
                                                );
            checkFieldPlausiMandatory(strBaseErrorText, ref vReturn, ref lstPlausibleControls, ref lstUnplausibleControls
                                                , txtUT
                                                );
            checkFieldPlausiMandatory(strBaseErrorText, ref vReturn, ref lstPlausibleControls, ref lstUnplausibleControls
                                                , txtLT
                                                );
            checkFieldPlausiMandatory(strBaseErrorText, ref vReturn, ref lstPlausibleControls, ref lstUnplausibleControls
                                                , txtUWL
                                                );
            checkFieldPlausiMandatory(strBaseErrorText, ref vReturn, ref lstPlausibleControls, ref lstUnplausibleControls
                                                , txtLWL
                                                );
            checkFieldPlausiMandatory(strBaseErrorText, ref vReturn, ref lstPlausibleControls, ref lstUnplausibleControls
                                                , txtSequenceNumber
                                                );
            checkFieldPlausiMandatory(strBaseErrorText, ref vReturn, ref lstPlausibleControls, ref lstUnplausibleControls
                                                , txtDecimalPlaces
                                                );
            checkFieldPlausiMandatory(strBaseErrorText, ref vReturn, ref lstPlausibleControls, ref lstUnplausibleControls
                                                , txtSampleCount
                                                );

            // Each factor box gets its mandatory, numeric and range checks before moving to the
            // next one.
            List<MaskedOutTextbox>          lst_ctrlProbeFactors = getAllDynamicControls(CTRL_NAME_FACTOR, tlContainer);

            foreach (var currControl in lst_ctrlProbeFactors)
            {
                checkFieldPlausiMandatory(strBaseErrorText, ref vReturn, ref lstPlausibleControls, ref lstUnplausibleControls, currControl);
                checkFieldPlausiNumeric(strBaseErrorText, ref vReturn, ref lstPlausibleControls, ref lstUnplausibleControls, currControl);
                try
                {
                    // The range is checked only after both earlier checks passed, so float.Parse
                    // only sees accepted text. For example, with limits 0.5 and 2, a factor of 2.5
                    // is out of range.
                    if (!lstUnplausibleControls.Contains(currControl))
                    {
                        float                   parsedFloat = float.Parse(currControl.Text);
                        bool                    bError = parsedFloat < m_fMinAllowedFactor || parsedFloat > m_fMaxAllowedFactor;
                        addPlausiErrorRange2List(bError, strBaseErrorText, TextIDs.IDT_UCCHAR_ERRPLAUS_PROBEFACTOR_RANGE, m_fMinAllowedFactor, m_fMaxAllowedFactor, currControl, ref vReturn, ref lstPlausibleControls, ref lstUnplausibleControls);
                    }
                }
                catch (Exception ex)
                {
                    throw new AldetecGUIException(BaseForm.getText(TextIDs.IDT_ERR_CHAR_PARSEERROR, m_iCharacteristicNr, m_iIDCheckroutine), ex);
                }
            }

            checkFieldPlausiNumeric(strBaseErrorText, ref vReturn, ref lstPlausibleControls, ref lstUnplausibleControls
                                                , txtNominalValue
                                                );
            checkFieldPlausiNumeric(strBaseErrorText, ref vReturn, ref lstPlausibleControls, ref lstUnplausibleControls
                                                , txtSettingMaster
                                                );
            checkFieldPlausiNumeric(strBaseErrorText, ref vReturn, ref lstPlausibleControls, ref lstUnplausibleControls
                                                , txtUT
                                                );
            checkFieldPlausiNumeric(strBaseErrorText, ref vReturn, ref lstPlausibleControls, ref lstUnplausibleControls
                                                , txtLT
                                                );
            checkFieldPlausiNumeric(strBaseErrorText, ref vReturn, ref lstPlausibleControls, ref lstUnplausibleControls
                                                , txtUWL
                                                );
            checkFieldPlausiNumeric(strBaseErrorText, ref vReturn, ref lstPlausibleControls, ref lstUnplausibleControls
                                                , txtLWL
                                                );
            checkFieldPlausiNumeric(strBaseErrorText, ref vReturn, ref lstPlausibleControls, ref lstUnplausibleControls
                                                , txtSequenceNumber
                                                );
            checkFieldPlausiNumeric(strBaseErrorText, ref vReturn, ref lstPlausibleControls, ref lstUnplausibleControls
                                                , txtDecimalPlaces
                                                );
            checkFieldPlausiNumeric(strBaseErrorText, ref vReturn, ref lstPlausibleControls, ref lstUnplausibleControls
                                                , txtSampleCount
                                                );

            try
            { 
                // UT must be strictly above LT: UT 10 and LT 10 is an error.
                if (  !lstUnplausibleControls.Contains(txtUT) 
                   && !lstUnplausibleControls.Contains(txtLT)
                   )
                {
                    decimal                 decUT = decimal.Parse(txtUT.Text);
                    decimal                 decLT = decimal.Parse(txtLT.Text);
                    bool                    bError = decUT <= decLT;
                    addPlausiErrorMultiControl2List(bError, strBaseErrorText, TextIDs.IDT_UCCHAR_ERRPLAUSI_UT_GT_LT, txtUT, txtLT, ref vReturn, ref lstPlausibleControls, ref lstUnplausibleControls);
                }

                if (  !lstUnplausibleControls.Contains(txtUWL)
                   && !lstUnplausibleControls.Contains(txtLWL)
                   )
                {
                    // Here equality is allowed: UWL may equal LWL.
                    decimal                 decUWL = decimal.Parse(txtUWL.Text);
                    decimal                 decLWL = decimal.Parse(txtLWL.Text);
                    bool                    bError = decUWL < decLWL;
                    addPlausiErrorMultiControl2List(bError, strBaseErrorText, TextIDs.IDT_UCCHAR_ERRPLAUSI_UWL_GE_LWL, txtUWL, txtLWL, ref vReturn, ref lstPlausibleControls, ref lstUnplausibleControls);
                }

                if (  !lstUnplausibleControls.Contains(txtUT)
                   && !lstUnplausibleControls.Contains(txtUWL)
                   )
                {
                    decimal                 decUT = decimal.Parse(txtUT.Text);
                    decimal                 decUWL = decimal.Parse(txtUWL.Text);
                    // UT must be at least UWL and LT at most LWL. For example, UT 10, UWL 8, LWL
                    // -8 and LT -10 pass all four rules.
                    bool                    bError = decUT < decUWL;
                    addPlausiErrorMultiControl2List(bError, strBaseErrorText, TextIDs.IDT_UCCHAR_ERRPLAUSI_UT_GE_UWL, txtUT, txtUWL, ref vReturn, ref lstPlausibleControls, ref lstUnplausibleControls);
                }

                if (  !lstUnplausibleControls.Contains(txtLT)
                   && !lstUnplausibleControls.Contains(txtLWL)
                   )
                {
                    decimal                 decLT = decimal.Parse(txtLT.Text);
                    decimal                 decLWL = decimal.Parse(txtLWL.Text);
                    bool                    bError = decLT > decLWL;
                    addPlausiErrorMultiControl2List(bError, strBaseErrorText, TextIDs.IDT_UCCHAR_ERRPLAUSI_LT_LE_LWL, txtLT, txtLWL, ref vReturn, ref lstPlausibleControls, ref lstUnplausibleControls);
                }

                // Allowed range is 1 up to the number of characteristics loaded in the
                // constructor.
                if (!lstUnplausibleControls.Contains(txtSequenceNumber))
                {
                    int                     iSequenceNumber = int.Parse(txtSequenceNumber.Text);
                    int                     iMinAllowedSequencenumber = 1;
                    int                     iMaxAllowedSequencenumber = m_iMaxAllowedSequencenumber;
                    bool                    bError = iSequenceNumber < iMinAllowedSequencenumber || iSequenceNumber > iMaxAllowedSequencenumber;
                    addPlausiErrorRange2List(bError, strBaseErrorText, TextIDs.IDT_UCCHAR_ERRPLAUSI_SEQUENCENR_RANGE, iMinAllowedSequencenumber, iMaxAllowedSequencenumber, txtSequenceNumber, ref vReturn, ref lstPlausibleControls, ref lstUnplausibleControls);
                }

                // Checked against the decimal-place limits read in the constructor.
                if (!lstUnplausibleControls.Contains(txtDecimalPlaces))
                {
                    int                     iDecimalPlaces = int.Parse(txtDecimalPlaces.Text);
                    int                     iMinAllowedDecimalPlaces = m_iMinAllowedDecimalPlaces;
                    int                     iMaxAllowedDecimalPlaces = m_iMaxAllowedDecimalPlaces;
                    bool                    bError = iDecimalPlaces < iMinAllowedDecimalPlaces || iDecimalPlaces > iMaxAllowedDecimalPlaces;
                    addPlausiErrorRange2List(bError, strBaseErrorText, TextIDs.IDT_UCCHAR_ERRPLAUSI_DECIMALPLACES_RANGE, iMinAllowedDecimalPlaces, iMaxAllowedDecimalPlaces, txtDecimalPlaces, ref vReturn, ref lstPlausibleControls, ref lstUnplausibleControls);
                }

                // Checked against the sample-count limits read in the constructor.
                if (!lstUnplausibleControls.Contains(txtSampleCount))
                {
                    int                     iSamplecount = int.Parse(txtSampleCount.Text);
                    int                     iMinAllowedSampleCount = m_iMinAllowedSampleCount;
                    int                     iMaxAllowedSampleCount = m_iMaxAllowedSampleCount;
                    bool                    bError = iSamplecount < iMinAllowedSampleCount || iSamplecount > iMaxAllowedSampleCount;
                    addPlausiErrorRange2List(bError, strBaseErrorText, TextIDs.IDT_UCCHAR_ERRPLAUSI_DECIMALPLACES_RANGE, iMinAllowedSampleCount, iMaxAllowedSampleCount, txtSampleCount, ref vReturn, ref lstPlausibleControls, ref lstUnplausibleControls);
                }

                // Only AvgM1To3 is restricted: it is accepted just on characteristic 4.
                if (!lstUnplausibleControls.Contains(cmbMathematicalFunction))
                {
                    BaseListControlItem             item = cmbMathematicalFunction.SelectedItem as BaseListControlItem;
                    if (item != null)
                    {
                        try
                        {
                            MathFunctionsAccessor   mathfunction = new MathFunctionsAccessor();
                            // A null result becomes 0 through GetValueOrDefault, and the function
                            // is then treated as AvgM1To3 only if that value equals the enum.
                            int?                    iIDExportableIfMathFunctionAvgM1to3 = mathfunction.getIDExportableByID(item.ID);
                            bool                    bIsMathFunctionAvgM1To3 = (iIDExportableIfMathFunctionAvgM1to3.GetValueOrDefault() == (int)MathFunctions.AvgM1To3);
                            bool                    bError = bIsMathFunctionAvgM1To3 && (m_iCharacteristicNr != CHARACTERISTICNUMBER_ALLOWED_MATHFUNCTION_AVGM1TO3);
                            // The message arguments are the function's display text and the
                            // allowed characteristic number.
                            addPlausiErrorControl2List(bError, strBaseErrorText, TextIDs.IDT_UCCHAR_ERRPLAUSI_AVGM1TO3_CHAR4, new object[] { item.Value, CHARACTERISTICNUMBER_ALLOWED_MATHFUNCTION_AVGM1TO3 }, cmbMathematicalFunction, ref vReturn, ref lstPlausibleControls, ref lstUnplausibleControls);
                        }
                        catch (Exception ex)
                        {
                            throw new AldetecGUIException(BaseForm.getText(TextIDs.IDT_UCCHAR_ERRMATHFUNCTIONACCESS_CALL_TEXT, m_iCharacteristicNr, m_iIDCheckroutine), ex);
                        }
                    }
                    else
                    {
                        // With no selected function the combo is recorded as plausible, because
                        // bError is passed as false.
                        addPlausiErrorControl2List(false, string.Empty, TextIDs.IDT_UCCHAR_ERRPLAUSI_AVGM1TO3_CHAR4, null, cmbMathematicalFunction, ref vReturn, ref lstPlausibleControls, ref lstUnplausibleControls);
                    }
                    
                }
            }
            catch (Exception ex)
            {
                // A parse or lookup failure in any of the rules above is reported as a parse error
                // for this characteristic.
                throw new AldetecGUIException(BaseForm.getText(TextIDs.IDT_ERR_CHAR_PARSEERROR, m_iCharacteristicNr, m_iIDCheckroutine), ex);
            }



            // An empty list means every rule passed.
            return vReturn;
        }
        #endregion
        #endregion
        #endregion
    }
}
