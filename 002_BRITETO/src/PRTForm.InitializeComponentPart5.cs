using System;
using System.Drawing;
using System.Windows.Forms;

namespace BRITETO
{
    public partial class PRTForm
    {
        /// <summary>
        /// Lays out the Info, Setup and Calibration pages and the controls that no other part puts
        /// in a container (the 5S crack leftovers go into groupBox7 on the 5S tab, their places
        /// set by Part7), and wires the handlers of these controls.
        /// </summary>
        private void InitializeComponentPart5()
        {
            void Place(Control c, Control parent, string name, int x, int y, int w, int h, string text = null)
            {
                c.Name = name;
                c.Location = new Point(x, y);
                c.Size = new Size(w, h);
                if (text != null) c.Text = text;
                if (parent != null) parent.Controls.Add(c);
            }

            #region Info page
            Place(this.InfoPage, null, "InfoPage", 4, 4, 259, 653, "Info");
            this.InfoPage.UseVisualStyleBackColor = true;
            Place(this.tcInfo, this.InfoPage, "tcInfo", 0, 0, 259, 653);
            this.tcInfo.Alignment = TabAlignment.Bottom;
            Place(this.tpInfoMain, this.tcInfo, "tpInfoMain", 4, 4, 251, 627, "Main");
            Place(this.tpInfoSubROIs, this.tcInfo, "tpInfoSubROIs", 4, 4, 251, 627, "Sub ROIs");
            // tpInfoSubROIs holds btnMain alone: the sub-ROI result form goes in after it, at index 1.
            Place(this.btnMain, this.tpInfoSubROIs, "btnMain", 88, 585, 75, 30, "Main");

            Place(this.lblTemplateNo, this.tpInfoMain, "lblTemplateNo", 8, 6, 235, 20, "Template  1");
            this.lblTemplateNo.Font = new Font(this.lblTemplateNo.Font, FontStyle.Bold);
            Place(this.TrainDiePicBox, this.tpInfoMain, "TrainDiePicBox", 8, 28, 235, 186);
            this.TrainDiePicBox.BorderStyle = BorderStyle.FixedSingle;
            PictureBox[] templates = { this.TrainDieT1PicBox, this.TrainDieT2PicBox, this.TrainDieT3PicBox, this.TrainDieT4PicBox };
            PictureBox[] indicators = { this.pbTemplate1Indicator, this.pbTemplate2Indicator, this.pbTemplate3Indicator, this.pbTemplate4Indicator };
            Label[] captions = { this.label73, this.label74, this.label75, this.label76 };
            for (int i = 0; i < 4; i++)
            {
                Place(templates[i], this.tpInfoMain, "TrainDieT" + (i + 1) + "PicBox", 8 + (i % 2) * 118, 28 + (i / 2) * 94, 117, 92);
                templates[i].BorderStyle = BorderStyle.FixedSingle;
                Place(captions[i], this.tpInfoMain, "label" + (73 + i), 8 + i * 59, 220, 30, 16, "T" + (i + 1));
                Place(indicators[i], this.tpInfoMain, "pbTemplate" + (i + 1) + "Indicator", 38 + i * 59, 220, 16, 16);
            }

            Place(this.label17, this.tpInfoMain, "label17", 8, 244, 235, 18, "Result");
            this.label17.Font = new Font(this.label17.Font, FontStyle.Bold);
            Label[,] rows = {
                { this.label1, this.OffsetScoreLbl }, { this.label4, this.OffsetAngleLbl }, { this.label5, this.lblLimAngleResult },
                { this.label8, this.lblOffsetXResult }, { this.label9, this.lblOffsetYResult }, { this.lblWidth, this.lblWidthResult },
                { this.lblHeight, this.lblHeightResult }, { this.lblChip, this.lblChipResult }, { this.lblContam, this.lblContamResult },
                { this.lblCrack, this.lblCrackResult }, { this.label45, this.lblChipInWidth }, { this.label56, this.lblChipInLength },
                { this.label11, this.OffsetStatusLbl } };
            string[] names = { "label1", "OffsetScoreLbl", "label4", "OffsetAngleLbl", "label5", "lblLimAngleResult", "label8", "lblOffsetXResult",
                "label9", "lblOffsetYResult", "lblWidth", "lblWidthResult", "lblHeight", "lblHeightResult", "lblChip", "lblChipResult",
                "lblContam", "lblContamResult", "lblCrack", "lblCrackResult", "label45", "lblChipInWidth", "label56", "lblChipInLength",
                "label11", "OffsetStatusLbl" };
            string[] texts = { "Score", "Angle", "Angle Limit", "Offset X", "Offset Y", "Width", "Height", "Chip", "Contam", "Crack",
                "Chip In Width", "Chip In Length", "Status" };
            for (int i = 0; i < texts.Length; i++)
            {
                Place(rows[i, 0], this.tpInfoMain, names[2 * i], 8, 266 + i * 22, 112, 18, texts[i]);
                Place(rows[i, 1], this.tpInfoMain, names[2 * i + 1], 122, 266 + i * 22, 121, 18, "-");
            }
            Place(this.btnSubROIs, this.tpInfoMain, "btnSubROIs", 8, 560, 75, 30, "Sub ROIs");
            Place(this.btnBGAResult, this.tpInfoMain, "btnBGAResult", 88, 560, 75, 30, "BGA");
            Place(this.btn5SInfo, this.tpInfoMain, "btn5SInfo", 168, 560, 75, 30, "5S Info");
            #endregion

            #region Setup page
            Place(this.tpSetup, null, "tpSetup", 4, 4, 259, 653, "Setup");
            this.tpSetup.UseVisualStyleBackColor = true;
            Place(this.rdbZoomROI, this.tpSetup, "rdbZoomROI", 10, 10, 200, 22, "Zoom ROI");
            Place(this.rdbSearchROI, this.tpSetup, "rdbSearchROI", 10, 35, 200, 22, "Search ROI");
            Place(this.rdbCrosshair, this.tpSetup, "rdbCrosshair", 10, 60, 200, 22, "Crosshair");
            Place(this.gbCrosshair, this.tpSetup, "gbCrosshair", 10, 90, 235, 240, "Crosshair");
            Place(this.btnUp, this.gbCrosshair, "btnUp", 95, 22, 45, 30, "Up");
            Place(this.btnLeft, this.gbCrosshair, "btnLeft", 45, 56, 45, 30, "Left");
            Place(this.btnRight, this.gbCrosshair, "btnRight", 145, 56, 45, 30, "Right");
            Place(this.btnDown, this.gbCrosshair, "btnDown", 95, 90, 45, 30, "Down");
            Place(this.lblPreviousCrosshair, this.gbCrosshair, "lblPreviousCrosshair", 10, 126, 215, 52);
            Place(this.lblCurrentCrosshair, this.gbCrosshair, "lblCurrentCrosshair", 10, 180, 215, 52);
            Place(this.lblSetupCalibration, this.tpSetup, "lblSetupCalibration", 10, 340, 235, 52);
            #endregion

            #region Calibration page
            Place(this.CalibrationTabPage, null, "CalibrationTabPage", 4, 4, 259, 653, "Calibration");
            this.CalibrationTabPage.UseVisualStyleBackColor = true;
            foreach (Control c in new Control[] { this.gbCalibration, this.label39, this.tbThreshold, this.ThresholdTB, this.label33, this.cbbDotPitch,
                this.label34, this.label24, this.MinimumTxtBox, this.label23, this.MaximumTxtBox, this.btnMeasure, this.btnCalibrate })
                this.CalibrationTabPage.Controls.Add(c);
            Control[,] roiRows = { { this.label110, this.DotROIWidthTxtBox, this.label111 }, { this.label112, this.DotROILengthTxtBox, this.label113 },
                { this.label114, this.SROIWidthTxtBox, this.label115 }, { this.label116, this.SROILengthTxtBox, this.label117 } };
            string[] roiNames = { "DotROIWidthTxtBox", "DotROILengthTxtBox", "SROIWidthTxtBox", "SROILengthTxtBox" };
            string[] roiTexts = { "Dot ROI Width", "Dot ROI Length", "Search ROI Width", "Search ROI Length" };
            for (int i = 0; i < 4; i++)
            {
                Place(roiRows[i, 0], this.CalibrationTabPage, "label" + (110 + 2 * i), 10, 144 + i * 20, 110, 16, roiTexts[i]);
                Place(roiRows[i, 1], this.CalibrationTabPage, roiNames[i], 122, 141 + i * 20, 60, 20);
                Place(roiRows[i, 2], this.CalibrationTabPage, "label" + (111 + 2 * i), 186, 144 + i * 20, 30, 16, "px");
            }
            Place(this.btnCalVerifaction, this.CalibrationTabPage, "btnCalVerifaction", 68, 399, 120, 30, "Verification");
            Place(this.ShowCircleGaugeChkBox, this.CalibrationTabPage, "ShowCircleGaugeChkBox", 14, 436, 200, 20, "Show Circle Gauge");
            Place(this.CircleGaugeGBox, this.CalibrationTabPage, "CircleGaugeGBox", 10, 458, 235, 190, "Circle Gauge");
            this.CircleGaugeGBox.Enabled = false;
            this.CircleGaugeGBox.Controls.Add(this.label102);
            Place(this.TransTypeComboBox, this.CircleGaugeGBox, "TransTypeComboBox", 12, 36, 208, 24);
            this.TransTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.TransTypeComboBox.Items.AddRange(Enum.GetNames(typeof(Euresys.Open_eVision_2_8.ETransitionType)));
            this.TransTypeComboBox.SelectedIndex = 0;
            this.CircleGaugeGBox.Controls.Add(this.label103);
            Place(this.TransChoiseComboBox, this.CircleGaugeGBox, "TransChoiseComboBox", 12, 82, 208, 24);
            this.TransChoiseComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.TransChoiseComboBox.Items.AddRange(Enum.GetNames(typeof(Euresys.Open_eVision_2_8.ETransitionChoice)));
            this.TransChoiseComboBox.SelectedIndex = 0;
            Place(this.label101, this.CircleGaugeGBox, "label101", 12, 115, 100, 16, "Threshold");
            Place(this.RecGThresTxtBox, this.CircleGaugeGBox, "RecGThresTxtBox", 120, 112, 60, 20, "30");
            Place(this.DistanceLbl, this.CircleGaugeGBox, "DistanceLbl", 12, 145, 100, 16, "Distance");
            Place(this.DistanceTxtLbl, this.CircleGaugeGBox, "DistanceTxtLbl", 120, 145, 60, 16, "0");
            Place(this.DiameterMicronLbl, this.CircleGaugeGBox, "DiameterMicronLbl", 185, 145, 30, 16, "μm");
            #endregion

            #region 5S tab leftovers
            Place(this.btn5SChip, this.tpSetting5S, "btn5SChip", 13, 526, 113, 30, "Side Wall Chip");
            this.tpSetting5S.Controls.Add(this.groupBox7);
            foreach (Control c in new Control[] { this.EnableBumpSideChkBx, this.label182, this.numudFilterSens, this.trbSWFilterSensitivity, this.label173,
                this.numudFilterSize, this.trbSWFilterSize, this.label174, this.txbBackSideTolerancePX, this.label175, this.label176, this.label177,
                this.label178, this.txbBumpSideTolerancePX, this.txbBackSideCoverage, this.label179, this.label180, this.txbBumpSideCoverage,
                this.label181, this.label172, this.txb5SRhtCrackThreshold, this.trb5SRhtCrackThreshold, this.label42, this.txb5SLftCrackThreshold,
                this.trb5SLftCrackThreshold, this.label161, this.txb5SBotCrackThreshold, this.trb5SBotCrackThreshold, this.label163,
                this.txb5STopCrackThreshold, this.trb5STopCrackThreshold, this.label168, this.txbCrackLength, this.label169,
                this.btnSideWallCrackAndOr, this.txbCrackDepthUM, this.label170, this.label171, this.ElongationChkBox })
                this.groupBox7.Controls.Add(c);
            #endregion

            #region Handlers
            this.btnSubROIs.Click += new EventHandler(this.btnSubROIs_Click);
            this.btnMain.Click += new EventHandler(this.btnMain_Click);
            this.btnBGAResult.Click += new EventHandler(this.btnBGAResult_Click);
            this.btn5SInfo.Click += new EventHandler(this.btn5SInfo_Click);
            this.btn5SChip.Click += new EventHandler(this.btn5SChip_Click);
            this.TrainDiePicBox.DoubleClick += new EventHandler(this.TrainDiePicBox_DoubleClick);
            this.rdbZoomROI.CheckedChanged += new EventHandler(this.rdbZoomROI_CheckedChanged);
            this.rdbSearchROI.CheckedChanged += new EventHandler(this.rdbSearchROI_CheckedChanged);
            this.rdbCrosshair.CheckedChanged += new EventHandler(this.rdbCrosshair_CheckedChanged);
            this.btnUp.Click += new EventHandler(this.btnUp_Click);
            this.btnDown.Click += new EventHandler(this.btnDown_Click);
            this.btnLeft.Click += new EventHandler(this.btnLeft_Click);
            this.btnRight.Click += new EventHandler(this.btnRight_Click);
            this.DotROIWidthTxtBox.TextChanged += new EventHandler(this.DotROIWidthTxtBox_TextChanged);
            this.DotROILengthTxtBox.TextChanged += new EventHandler(this.DotROILengthTxtBox_TextChanged);
            this.SROIWidthTxtBox.TextChanged += new EventHandler(this.SROIWidthTxtBox_TextChanged);
            this.SROILengthTxtBox.TextChanged += new EventHandler(this.SROILengthTxtBox_TextChanged);
            this.btnCalVerifaction.Click += new EventHandler(this.btnCalVerifaction_Click);
            this.ShowCircleGaugeChkBox.CheckedChanged += new EventHandler(this.ShowCircleGaugeChkBox_CheckedChanged);
            this.TransTypeComboBox.SelectedIndexChanged += new EventHandler(this.TransTypeComboBox_SelectedIndexChanged);
            this.RecGThresTxtBox.TextChanged += new EventHandler(this.RecGThresTxtBox_TextChanged);
            this.chbDispMaxEdgeDepth.CheckedChanged += new EventHandler(this.chbDispMaxEdgeDepth_CheckedChanged);
            this.trbSWFilterSize.Scroll += new EventHandler(this.trbSWFilterSize_Scroll);
            this.numudFilterSize.ValueChanged += new EventHandler(this.numudFilterSize_ValueChanged);
            this.trbSWFilterSensitivity.Scroll += new EventHandler(this.trbSWFilterSensitivity_Scroll);
            this.numudFilterSens.ValueChanged += new EventHandler(this.numudFilterSens_ValueChanged);
            #endregion
        }
    }
}
