using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using System;
using System.Collections.Generic;
using System.Resources;

namespace UltraWave_Suite
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        private void InitializeComponentPart6()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane10 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedRight, new System.Guid("d0a924e5-0f19-407a-b850-b262849d6128"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane10 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("1e5efad8-c314-4c81-9b32-2f448227584c"), new System.Guid("7069106a-15b1-4441-b35d-061981ca38c6"), 0, new System.Guid("d0a924e5-0f19-407a-b850-b262849d6128"), 0);
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane11 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedLeft, new System.Guid("7069106a-15b1-4441-b35d-061981ca38c6"));
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane12 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedBottom, new System.Guid("6e43caea-9b0a-4d9c-8e24-4da9135671a5"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane11 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("b95f95c2-d402-4e01-92cd-837cd862ca46"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("6e43caea-9b0a-4d9c-8e24-4da9135671a5"), -1);
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane13 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedTop, new System.Guid("c8cd2c7b-eeb4-4f52-b204-b5c0e2402e55"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane12 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("c639d865-8071-4220-b122-d8f42c39349b"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("c8cd2c7b-eeb4-4f52-b204-b5c0e2402e55"), -1);
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            // 
            // mnuReports
            //                
            this.mnuReports.Name = "mnuReports";
            resources.ApplyResources(this.mnuReports, "mnuReports");
            // 
            // nodeListToolStripMenuItem
            // 
            this.nodeListToolStripMenuItem.Name = "nodeListToolStripMenuItem";
            resources.ApplyResources(this.nodeListToolStripMenuItem, "nodeListToolStripMenuItem");
            this.nodeListToolStripMenuItem.Click += new System.EventHandler(this.nodeListToolStripMenuItem_Click);
            // 
            // alarmsToolStripMenuItem
            // 
            this.alarmsToolStripMenuItem.Name = "alarmsToolStripMenuItem";
            resources.ApplyResources(this.alarmsToolStripMenuItem, "alarmsToolStripMenuItem");
            this.alarmsToolStripMenuItem.Click += new EventHandler(alarmsToolStripMenuItem_Click);
            // 
            // surveysToolStripMenuItem
            // 
            this.surveysToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DeviceSurveysToolStripMenuItem,
            this.sDT170SurveysToolStripMenuItem,
            this.toolStripMenuItem12,
            this.sDT170Uploads});
            this.surveysToolStripMenuItem.Name = "surveysToolStripMenuItem";
            resources.ApplyResources(this.surveysToolStripMenuItem, "surveysToolStripMenuItem");
            // 
            // DeviceSurveysToolStripMenuItem
            // 
            this.DeviceSurveysToolStripMenuItem.Name = "DeviceSurveysToolStripMenuItem";
            resources.ApplyResources(this.DeviceSurveysToolStripMenuItem, "DeviceSurveysToolStripMenuItem");
            this.DeviceSurveysToolStripMenuItem.Click += new System.EventHandler(this.sDT270SurveysToolStripMenuItem_Click);
            // 
            // sDT170SurveysToolStripMenuItem
            // 
            this.sDT170SurveysToolStripMenuItem.Name = "sDT170SurveysToolStripMenuItem";
            resources.ApplyResources(this.sDT170SurveysToolStripMenuItem, "sDT170SurveysToolStripMenuItem");
            this.sDT170SurveysToolStripMenuItem.Click += new System.EventHandler(this.sDT170SurveysToolStripMenuItem_Click);
            // 
            // toolStripMenuItem12
            // 
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            resources.ApplyResources(this.toolStripMenuItem12, "toolStripMenuItem12");
            // 
            // sDT170Uploads
            // 
            this.sDT170Uploads.Name = "sDT170Uploads";
            resources.ApplyResources(this.sDT170Uploads, "sDT170Uploads");
            // 
            // missedMeasurementsToolStripMenuItem
            // 
            this.missedMeasurementsToolStripMenuItem.Name = "missedMeasurementsToolStripMenuItem";
            resources.ApplyResources(this.missedMeasurementsToolStripMenuItem, "missedMeasurementsToolStripMenuItem");
            this.missedMeasurementsToolStripMenuItem.Click += new System.EventHandler(this.missedMeasurementsToolStripMenuItem_Click);
            //
            // measurementDetailsToolStripMenuItem
            // 
            this.measurementDetailsToolStripMenuItem.Name = "measurementDetailsToolStripMenuItem";
            resources.ApplyResources(this.measurementDetailsToolStripMenuItem, "measurementDetailsToolStripMenuItem");
            this.measurementDetailsToolStripMenuItem.Click += new System.EventHandler(this.measurementDetailsToolStripMenuItem_Click);
            // 
            // eventsToolStripMenuItem
            // 
            this.eventsToolStripMenuItem.Name = "eventsToolStripMenuItem";
            resources.ApplyResources(this.eventsToolStripMenuItem, "eventsToolStripMenuItem");
            this.eventsToolStripMenuItem.Click += new System.EventHandler(this.eventsToolStripMenuItem_Click);
            // 
            // lubeToolStripMenuItem
            // 
            this.lubeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lubeConsumptionToolStripMenuItem,
            this.lubeConsumptionComparisonToolStripMenuItem});
            this.lubeToolStripMenuItem.Name = "lubeToolStripMenuItem";
            resources.ApplyResources(this.lubeToolStripMenuItem, "lubeToolStripMenuItem");
            // 
            // lubeConsumptionToolStripMenuItem
            // 
            this.lubeConsumptionToolStripMenuItem.Name = "lubeConsumptionToolStripMenuItem";
            resources.ApplyResources(this.lubeConsumptionToolStripMenuItem, "lubeConsumptionToolStripMenuItem");
            this.lubeConsumptionToolStripMenuItem.Click += new System.EventHandler(this.lubeConsumptionToolStripMenuItem_Click);
            // 
            // lubeConsumptionComparisonToolStripMenuItem
            // 
            this.lubeConsumptionComparisonToolStripMenuItem.Name = "lubeConsumptionComparisonToolStripMenuItem";
            resources.ApplyResources(this.lubeConsumptionComparisonToolStripMenuItem, "lubeConsumptionComparisonToolStripMenuItem");
            this.lubeConsumptionComparisonToolStripMenuItem.Click += new System.EventHandler(this.lubeConsumptionComparisonToolStripMenuItem_Click);
            // 
            // assetConditionReportToolStripMenuItem
            // 
            this.assetConditionReportToolStripMenuItem.Name = "assetConditionReportToolStripMenuItem";
            resources.ApplyResources(this.assetConditionReportToolStripMenuItem, "assetConditionReportToolStripMenuItem");
            this.assetConditionReportToolStripMenuItem.Click += new System.EventHandler(this.assetConditionReportToolStripMenuItem_Click);
            // 
            // shortCut1ToolStripMenuItem
            // 
            this.shortCut1ToolStripMenuItem.Name = "shortCut1ToolStripMenuItem";
            resources.ApplyResources(this.shortCut1ToolStripMenuItem, "shortCut1ToolStripMenuItem");
            this.shortCut1ToolStripMenuItem.Click += new System.EventHandler(this.ReportShortCut1ToolStripMenuItem_Click);
            // 
            // mnuUtilities
            // 
            this.mnuUtilities.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuUlSystemImages,
            this.mnuUlAlarmsMain,
            this.mnuToDoList,
            this.toolStripSeparator10,
            this.databaseToolStripMenuItem,
            this.toolStripMenuItem31,
            this.mnuLubricationBearingDatabase,
            this.mnuLubricationBearingSeparator,
            this.tsmLanguage,
            this.toolStripSeparator11,
            this.operatorsToolStripMenuItem,
            this.toolStripMenuIntelSensors,
            this.toolStripMenuItemExportWavefiles,
            this.toolStripSeparator3,
            this.loginUsersToolStripMenuItem,
            this.mnuUtilitiesStripSeparator5,
            this.mnuWaveBasicAnalysis,
            });
            this.mnuUtilities.Name = "mnuUtilities";
            resources.ApplyResources(this.mnuUtilities, "mnuUtilities");
            // 
            // mnuUlSystemImages
            // 
            this.mnuUlSystemImages.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuULNodeIcons,
            this.mnuULNavigationImages});
            this.mnuUlSystemImages.Name = "mnuUlSystemImages";
            resources.ApplyResources(this.mnuUlSystemImages, "mnuUlSystemImages");
            // 
            // mnuULNodeIcons
            //             
            this.mnuULNodeIcons.Name = "mnuULNodeIcons";
            resources.ApplyResources(this.mnuULNodeIcons, "mnuULNodeIcons");
            this.mnuULNodeIcons.Click += new System.EventHandler(this.mnuULNodeIcons_Click);
            // 
            // mnuULNavigationImages
            //             
            this.mnuULNavigationImages.Name = "mnuULNavigationImages";
            resources.ApplyResources(this.mnuULNavigationImages, "mnuULNavigationImages");
            this.mnuULNavigationImages.Click += new System.EventHandler(this.mnuULNavigationImages_Click);
            // 
            // mnuUlAlarmsMain
            // 
            this.mnuUlAlarmsMain.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuUlAlarms,
            this.mnuUlEditAlarms,
            this.toolStripMenuItem36,
            this.toolStripMenuItem35,
            alarmLevelsToolStripMenuItem
        });
            this.mnuUlAlarmsMain.Image = global::UltraWave_Suite.Properties.Resources.bell_alarm_icon;
            this.mnuUlAlarmsMain.Name = "mnuUlAlarmsMain";
            resources.ApplyResources(this.mnuUlAlarmsMain, "mnuUlAlarmsMain");
            this.mnuUlAlarmsMain.Click += new System.EventHandler(this.mnuUlAlarmsMain_Click);
            // 
            // mnuUlAlarms
            // 
            this.mnuUlAlarms.Image = global::UltraWave_Suite.Properties.Resources.bell_new_alarm_icon;
            this.mnuUlAlarms.Name = "mnuUlAlarms";
            resources.ApplyResources(this.mnuUlAlarms, "mnuUlAlarms");
            this.mnuUlAlarms.Click += new System.EventHandler(this.mnuUlAlarms_Click);
            // 
            // mnuUlEditAlarms
            // 
            this.mnuUlEditAlarms.Name = "mnuUlEditAlarms";
            resources.ApplyResources(this.mnuUlEditAlarms, "mnuUlEditAlarms");
            // 
            // toolStripMenuItem36
            // 
            this.toolStripMenuItem36.Image = global::UltraWave_Suite.Properties.Resources.bell_delete_alarm_icon;
            this.toolStripMenuItem36.Name = "toolStripMenuItem36";
            resources.ApplyResources(this.toolStripMenuItem36, "toolStripMenuItem36");
            // 
            // toolStripMenuItem35
            // 
            this.toolStripMenuItem35.Name = "toolStripMenuItem35";
            resources.ApplyResources(this.toolStripMenuItem35, "toolStripMenuItem35");
            // 
            // alarmLevelsToolStripMenuItem
            // 
            this.alarmLevelsToolStripMenuItem.Name = "alarmLevelsToolStripMenuItem";
            resources.ApplyResources(this.alarmLevelsToolStripMenuItem, "alarmLevelsToolStripMenuItem");
            // 
            // mnuToDoList
            // 
            this.mnuToDoList.Image = global::UltraWave_Suite.Properties.Resources.checklist_icon;
            this.mnuToDoList.Name = "mnuToDoList";
            resources.ApplyResources(this.mnuToDoList, "mnuToDoList");
            this.mnuToDoList.Click += new System.EventHandler(this.mnuToDoList_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
            // 
            // databaseToolStripMenuItem

            // 
            this.databaseToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.databaseBackupMenuItem,
            this.databaseRestoreMenuItem,
            this.toolStripSeparator25,
            this.importXMLToolStripMenuItem,
            this.exportXMLToolStripMenuItem,
            this.toolStripSeparator21,
            this.archiveMeasurementToolStripMenuItem});
            this.databaseToolStripMenuItem.Image = Properties.Resources.database_green;
            this.databaseToolStripMenuItem.Name = "databaseToolStripMenuItem";
            resources.ApplyResources(this.databaseToolStripMenuItem, "databaseToolStripMenuItem");
            // 
            // databaseBackupMenuItem
            // 
            this.databaseBackupMenuItem.Image = Properties.Resources.database_export_icon;
            this.databaseBackupMenuItem.Name = "databaseBackupMenuItem";
            resources.ApplyResources(this.databaseBackupMenuItem, "databaseBackupMenuItem");
            this.databaseBackupMenuItem.Click += new System.EventHandler(this.databaseBackupMenuItem_Click);
            // 
            // databaseRestoreMenuItem
            // 
            this.databaseRestoreMenuItem.Image = Properties.Resources.database_import_icon;
            this.databaseRestoreMenuItem.Name = "databaseRestoreMenuItem";
            resources.ApplyResources(this.databaseRestoreMenuItem, "databaseRestoreMenuItem");
            this.databaseRestoreMenuItem.Click += new System.EventHandler(this.databaseRestoreMenuItem_Click);
            // 
            // toolStripSeparator25
            // 
            this.toolStripSeparator25.Name = "toolStripSeparator25";
            resources.ApplyResources(this.toolStripSeparator25, "toolStripSeparator25");
            // 
            // importXMLToolStripMenuItem
            // 
            this.importXMLToolStripMenuItem.Name = "importXMLToolStripMenuItem";
            resources.ApplyResources(this.importXMLToolStripMenuItem, "importXMLToolStripMenuItem");
            this.importXMLToolStripMenuItem.Click += new System.EventHandler(this.restoreXMLMenuItem_Click);
            // 
            // exportXMLToolStripMenuItem
            // 
            this.exportXMLToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportTreeStructureXMLMenuItem,
            this.exportTreeStructureMeasurementDataXMLMenuItem});
            resources.ApplyResources(this.exportXMLToolStripMenuItem, "exportXMLToolStripMenuItem");
            this.exportXMLToolStripMenuItem.Name = "exportXMLToolStripMenuItem";
            // 
            // exportTreeStructureXMLMenuItem
            // 
            this.exportTreeStructureXMLMenuItem.Name = "exportTreeStructureXMLMenuItem";
            resources.ApplyResources(this.exportTreeStructureXMLMenuItem, "exportTreeStructureXMLMenuItem");
            this.exportTreeStructureXMLMenuItem.Click += new System.EventHandler(this.exportTreeStructureXMLMenuItem_Click);
            // 
            // exportTreeStructureMeasurementDataXMLMenuItem
            // 
            this.exportTreeStructureMeasurementDataXMLMenuItem.Name = "exportTreeStructureMeasurementDataXMLMenuItem";
            resources.ApplyResources(this.exportTreeStructureMeasurementDataXMLMenuItem, "exportTreeStructureMeasurementDataXMLMenuItem");
            this.exportTreeStructureMeasurementDataXMLMenuItem.Click += new System.EventHandler(this.exportTreeStructureReadingsXMLMenuItem_Click);
            // 
            // toolStripSeparator21
            // 
            this.toolStripSeparator21.Name = "toolStripSeparator21";
            resources.ApplyResources(this.toolStripSeparator21, "toolStripSeparator21");
            // 
            // archiveMeasurementToolStripMenuItem
            // 
            this.archiveMeasurementToolStripMenuItem.Name = "archiveMeasurementToolStripMenuItem";
            resources.ApplyResources(this.archiveMeasurementToolStripMenuItem, "archiveMeasurementToolStripMenuItem");
            this.archiveMeasurementToolStripMenuItem.Click += new System.EventHandler(this.archiveMeasurementToolStripMenuItem_Click);
            // 
            // toolStripMenuItem31
            // 
            this.toolStripMenuItem31.Name = "toolStripMenuItem31";
            resources.ApplyResources(this.toolStripMenuItem31, "toolStripMenuItem31");
            // 
            // mnuLubricationBearingDatabase
            // 
            this.mnuLubricationBearingDatabase.Name = "mnuLubricationBearingDatabase";
            resources.ApplyResources(this.mnuLubricationBearingDatabase, "mnuLubricationBearingDatabase");
            this.mnuLubricationBearingDatabase.Click += new System.EventHandler(this.mnuLubriciationBearingDatabase_Click);
            // 
            // mnuLubricationBearingSeparator
            // 
            this.mnuLubricationBearingSeparator.Name = "mnuLubricationBearingSeparator";
            resources.ApplyResources(this.mnuLubricationBearingSeparator, "mnuLubricationBearingSeparator");
            // 
            // tsmLanguage
            // 
            this.tsmLanguage.Name = "tsmLanguage";
            resources.ApplyResources(this.tsmLanguage, "tsmLanguage");
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
            // 
            // operatorsToolStripMenuItem
            // 
            this.operatorsToolStripMenuItem.Name = "operatorsToolStripMenuItem";
            resources.ApplyResources(this.operatorsToolStripMenuItem, "operatorsToolStripMenuItem");
            this.operatorsToolStripMenuItem.Click += new System.EventHandler(this.operatorsToolStripMenuItem_Click);
            // 
            // toolStripMenuIntelSensors
            // 
            this.toolStripMenuIntelSensors.Name = "toolStripMenuIntelSensors";
            resources.ApplyResources(this.toolStripMenuIntelSensors, "toolStripMenuIntelSensors");
            this.toolStripMenuIntelSensors.Click += new System.EventHandler(this.toolStripMenuIntelSensors_Click);
            // 
            // toolStripMenuItemExportWavefiles
            // 
            this.toolStripMenuItemExportWavefiles.Name = "toolStripMenuItemExportWavefiles";
            resources.ApplyResources(this.toolStripMenuItemExportWavefiles, "toolStripMenuItemExportWavefiles");
            this.toolStripMenuItemExportWavefiles.Click += new System.EventHandler(this.toolStripMenuItemExportWavefiles_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // loginUsersToolStripMenuItem

            // 
            this.loginUsersToolStripMenuItem.Name = "loginUsersToolStripMenuItem";
            resources.ApplyResources(this.loginUsersToolStripMenuItem, "loginUsersToolStripMenuItem");
            this.loginUsersToolStripMenuItem.Click += new System.EventHandler(this.loginUsersToolStripMenuItem_Click);
            // 
            // mnuUtilitiesStripSeparator5
            // 
            this.mnuUtilitiesStripSeparator5.Name = "mnuUtilitiesStripSeparator5";
            resources.ApplyResources(this.mnuUtilitiesStripSeparator5, "mnuUtilitiesStripSeparator5");
            // 
            // mnuWaveBasicAnalysis
            // 
            this.mnuWaveBasicAnalysis.Name = "mnuWaveBasicAnalysis";
            resources.ApplyResources(this.mnuWaveBasicAnalysis, "mnuWaveBasicAnalysis");
            this.mnuWaveBasicAnalysis.Click += new System.EventHandler(this.toolStripMenuItemWaveBasicAnalysis_Click);
            // 
            // OptionsToolStripMenuItem
            // 
            this.OptionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DefaultSettingsMenuItem,
            this.basicTrendingGraphToolStripMenuItem1,
            this.mnuShowIntervalComplianceKPI,
            this.toolStripMenuItem26,
            this.mnuDatabaseSettings
            });
            this.OptionsToolStripMenuItem.Name = "OptionsToolStripMenuItem";
            resources.ApplyResources(this.OptionsToolStripMenuItem, "OptionsToolStripMenuItem");
            // 
            // DefaultSettingsMenuItem
            // 
            this.DefaultSettingsMenuItem.Name = "DefaultSettingsMenuItem";
            resources.ApplyResources(this.DefaultSettingsMenuItem, "DefaultSettingsMenuItem");
            this.DefaultSettingsMenuItem.Click += new System.EventHandler(this.DefaultSettingsMenuItem_Click);
            // 
            // basicTrendingGraphToolStripMenuItem1
            // 
            this.basicTrendingGraphToolStripMenuItem1.Name = "basicTrendingGraphToolStripMenuItem1";
            resources.ApplyResources(this.basicTrendingGraphToolStripMenuItem1, "basicTrendingGraphToolStripMenuItem1");
            this.basicTrendingGraphToolStripMenuItem1.Click += new System.EventHandler(this.basicTrendingGraphToolStripMenuItem1_Click);
            //  
            // mnuShowIntervalComplianceKPI
            //             
            this.mnuShowIntervalComplianceKPI.CheckOnClick = true;
            this.mnuShowIntervalComplianceKPI.Name = "mnuShowIntervalComplianceKPI";
            resources.ApplyResources(this.mnuShowIntervalComplianceKPI, "mnuShowIntervalComplianceKPI");            
            this.mnuShowIntervalComplianceKPI.Click += new System.EventHandler(this.mnuShowIntervalComplianceKPI_Click);
            //
            // toolStripMenuItem26
            // 
            this.toolStripMenuItem26.Name = "toolStripMenuItem26";
            resources.ApplyResources(this.toolStripMenuItem26, "toolStripMenuItem26");
            // 
            // mnuDatabaseSettings
            // 
            this.mnuDatabaseSettings.Name = "mnuDatabaseSettings";
            resources.ApplyResources(this.mnuDatabaseSettings, "mnuDatabaseSettings");
            this.mnuDatabaseSettings.Click += new System.EventHandler(this.mnuDatabaseSettings_Click);
            // 
            // mnuMessages
            // 
            this.mnuMessages.Name = "mnuMessages";
            resources.ApplyResources(this.mnuMessages, "mnuMessages");
            this.mnuMessages.Click += new System.EventHandler(this.mnuMessages_Click);
            // 
            // mnuDevice
            // 
            this.mnuDevice.DropDownItems.AddRange(new ToolStripItem[] {  this.toolStripMenuItem3, this.toolStripMenuItemSDTDevice,this.mnuConnectedDevice });
            this.mnuDevice.Name = "mnuDevice";
            resources.ApplyResources(this.mnuDevice, "mnuDevice");            
            //
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.DropDownItems.AddRange(new ToolStripItem[] {
            this.uploadFromPCToSDT170ToolStripMenuItem,
            this.downloadFromSDT170ToPCToolStripMenuItem
            });
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            // 
            // uploadFromPCToSDT170ToolStripMenuItem
            // 
            this.uploadFromPCToSDT170ToolStripMenuItem.Name = "uploadFromPCToSDT170ToolStripMenuItem";
            resources.ApplyResources(this.uploadFromPCToSDT170ToolStripMenuItem, "uploadFromPCToSDT170ToolStripMenuItem");
            this.uploadFromPCToSDT170ToolStripMenuItem.Click += new System.EventHandler(this.uploadFromPCToSDT170ToolStripMenuItem_Click);
            // 
            // downloadFromSDT170ToPCToolStripMenuItem
            // 
            this.downloadFromSDT170ToPCToolStripMenuItem.Name = "downloadFromSDT170ToPCToolStripMenuItem";
            resources.ApplyResources(this.downloadFromSDT170ToPCToolStripMenuItem, "downloadFromSDT170ToPCToolStripMenuItem");
            this.downloadFromSDT170ToPCToolStripMenuItem.Click += new System.EventHandler(this.downloadFromSDT170ToPCToolStripMenuItem_Click);
            // 
            // toolStripMenuItemSDTDevice
            // 
            this.toolStripMenuItemSDTDevice.DropDownItems.AddRange(new ToolStripItem[] {
            this.uploadFromPCToSDTDeviceToolStripMenuItem,
            this.downloadFromSDTDeviceToPCToolStripMenuItem,
            this.updateFirmwareToolStripMenuItem
            });
            this.toolStripMenuItemSDTDevice.Name = "toolStripMenuItemSDTDevice";
            resources.ApplyResources(this.toolStripMenuItemSDTDevice, "toolStripMenuItemSDTDevice");
            //
            // uploadFromPCToSDTDeviceToolStripMenuItem
            // 
            this.uploadFromPCToSDTDeviceToolStripMenuItem.Name = "uploadFromPCToSDTDeviceToolStripMenuItem";
            resources.ApplyResources(this.uploadFromPCToSDTDeviceToolStripMenuItem, "uploadFromPCToSDTDeviceToolStripMenuItem");
            this.uploadFromPCToSDTDeviceToolStripMenuItem.Click += new System.EventHandler(this.ExportData_SDT270);
            // 
            // downloadFromSDTDeviceToPCToolStripMenuItem
            // 
            this.downloadFromSDTDeviceToPCToolStripMenuItem.Name = "downloadFromSDTDeviceToPCToolStripMenuItem";
            resources.ApplyResources(this.downloadFromSDTDeviceToPCToolStripMenuItem, "downloadFromSDTDeviceToPCToolStripMenuItem");
            this.downloadFromSDTDeviceToPCToolStripMenuItem.Click += new System.EventHandler(this.ImportData_SDTDevice);
            // 
            // updateFirmwareToolStripMenuItem
            // 
            this.updateFirmwareToolStripMenuItem.Name = "updateFirmwareToolStripMenuItem";
            resources.ApplyResources(this.updateFirmwareToolStripMenuItem, "updateFirmwareToolStripMenuItem");
            this.updateFirmwareToolStripMenuItem.Click += new System.EventHandler(this.updateFirmwareToolStripMenuItem_Click_1);
            // 
            // mnuConnectedDevice
            // 
            this.mnuConnectedDevice.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.mnuConnectedDevice.Name = "mnuConnectedDevice";
            resources.ApplyResources(this.mnuConnectedDevice, "mnuConnectedDevice");
            this.mnuConnectedDevice.Click += new System.EventHandler(this.mnuConnectedDevice_Click);
            // 
            // mnuHelp
            // 
            this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAbout, this.mnuLicenceSetup, this.mnuAboutUpdate, this.toolStripManualSeparator, this.mnuGeneralManual, this.mnuLUBEManual, this.toolStripSeparator17, this.checkForUpdatesToolStripMenuItem});
            this.mnuHelp.Name = "mnuHelp";
            resources.ApplyResources(this.mnuHelp, "mnuHelp");
            // 
            // mnuAbout
            // 
            this.mnuAbout.Name = "mnuAbout";
            resources.ApplyResources(this.mnuAbout, "mnuAbout");
            this.mnuAbout.Click += new System.EventHandler(this.mnuAbout_Click);
            // 
            // mnuLicenceSetup
            // 
            this.mnuLicenceSetup.Name = "mnuLicenceSetup";
            resources.ApplyResources(this.mnuLicenceSetup, "mnuLicenceSetup");
            this.mnuLicenceSetup.Click += new System.EventHandler(this.mnuLicenceSetup_Click);
            // 
            // mnuAboutUpdate
            // 
            this.mnuAboutUpdate.Name = "mnuAboutUpdate";
            resources.ApplyResources(this.mnuAboutUpdate, "mnuAboutUpdate");
            this.mnuAboutUpdate.Click += new System.EventHandler(this.mnuAboutUpdate_Click);
            // 
            // toolStripManualSeparator
            // 
            this.toolStripManualSeparator.Name = "toolStripManualSeparator";
            resources.ApplyResources(this.toolStripManualSeparator, "toolStripManualSeparator");
            // 
            // mnuGeneralManual
            // 
            this.mnuGeneralManual.Name = "mnuGeneralManual";
            resources.ApplyResources(this.mnuGeneralManual, "mnuGeneralManual");
            this.mnuGeneralManual.Click += new System.EventHandler(this.mnuGeneralManual_Click);
            // 
            // mnuLUBEManual
            // 
            this.mnuLUBEManual.Name = "mnuLUBEManual";
            resources.ApplyResources(this.mnuLUBEManual, "mnuLUBEManual");
            this.mnuLUBEManual.Click += new System.EventHandler(this.mnuLUBEManual_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            resources.ApplyResources(this.toolStripSeparator17, "toolStripSeparator17");
            // 
            // checkForUpdatesToolStripMenuItem
            // 
            this.checkForUpdatesToolStripMenuItem.Name = "checkForUpdatesToolStripMenuItem";
            resources.ApplyResources(this.checkForUpdatesToolStripMenuItem, "checkForUpdatesToolStripMenuItem");
            this.checkForUpdatesToolStripMenuItem.Click += new System.EventHandler(this.checkForUpdatesToolStripMenuItem_Click);
            // 
            // mnuSystem
            // 
            this.mnuSystem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuCreateNew,
            this.mnuEdit,
            this.mnuDelete,
            this.toolStripMenuItem6,
            this.mnuOpen,
            this.toolStripSeparator1,
            this.mnuExit});
            this.mnuSystem.Name = "mnuSystem";
            resources.ApplyResources(this.mnuSystem, "mnuSystem");
            // 
            // mnuCreateNew
            // 
            this.mnuCreateNew.Name = "mnuCreateNew";
            resources.ApplyResources(this.mnuCreateNew, "mnuCreateNew");
            this.mnuCreateNew.Click += new System.EventHandler(this.mnuCreateNew_Click);
            // 
            // mnuEdit
            // 
            this.mnuEdit.Name = "mnuEdit";
            resources.ApplyResources(this.mnuEdit, "mnuEdit");
            // 
            // mnuDelete
            // 
            this.mnuDelete.Name = "mnuDelete";
            resources.ApplyResources(this.mnuDelete, "mnuDelete");
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            resources.ApplyResources(this.toolStripMenuItem6, "toolStripMenuItem6");
            // 
            // mnuOpen
            // 
            this.mnuOpen.Name = "mnuOpen";
            resources.ApplyResources(this.mnuOpen, "mnuOpen");
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // mnuExit
            // 
            this.mnuExit.Name = "mnuExit";
            resources.ApplyResources(this.mnuExit, "mnuExit");
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // mnuTreeNodes
            // 
            this.mnuTreeNodes.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuTNCreateNew,
            this.mnuTNEdit,
            this.toolStripSeparator2,
            this.mnuTNCut,
            this.mnuTNCopy,
            this.mnuTNPaste,
            this.mnuTNDelete});
            this.mnuTreeNodes.Name = "mnuTreeNodes";
            resources.ApplyResources(this.mnuTreeNodes, "mnuTreeNodes");
            // 
            // mnuTNCreateNew
            // 
            this.mnuTNCreateNew.Name = "mnuTNCreateNew";
            resources.ApplyResources(this.mnuTNCreateNew, "mnuTNCreateNew");
            this.mnuTNCreateNew.Click += new System.EventHandler(this.CreateTreeNode);
            // 
            // mnuTNEdit
            // 
            this.mnuTNEdit.Name = "mnuTNEdit";
            resources.ApplyResources(this.mnuTNEdit, "mnuTNEdit");
            this.mnuTNEdit.Click += new System.EventHandler(this.EditTreeNode);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // mnuTNCut
            // 
            this.mnuTNCut.Name = "mnuTNCut";
            resources.ApplyResources(this.mnuTNCut, "mnuTNCut");
            this.mnuTNCut.Click += new System.EventHandler(this.CutTreeNode);
            // 
            // mnuTNCopy
            // 
            this.mnuTNCopy.Name = "mnuTNCopy";
            resources.ApplyResources(this.mnuTNCopy, "mnuTNCopy");
            this.mnuTNCopy.Click += new System.EventHandler(this.CopyTreeNode);
            // 
            // mnuTNPaste
            // 
            this.mnuTNPaste.Name = "mnuTNPaste";
            resources.ApplyResources(this.mnuTNPaste, "mnuTNPaste");
            this.mnuTNPaste.Click += new System.EventHandler(this.PasteTreeNode);
            // 
            // mnuTNDelete
            // 
            this.mnuTNDelete.Name = "mnuTNDelete";
            resources.ApplyResources(this.mnuTNDelete, "mnuTNDelete");
            this.mnuTNDelete.Click += new System.EventHandler(this.DeleteTreeNode);
            // 
            // mnuList
            // 
            this.mnuList.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuLCreateNew,
            this.mnuLEdit,
            this.mnuLDelete,
            this.mnuLItems});
            this.mnuList.Name = "mnuList";
            resources.ApplyResources(this.mnuList, "mnuList");
            // 
            // mnuLCreateNew
            // 
            this.mnuLCreateNew.Name = "mnuLCreateNew";
            resources.ApplyResources(this.mnuLCreateNew, "mnuLCreateNew");
            this.mnuLCreateNew.Click += new System.EventHandler(this.CreateList);
            // 
            // mnuLEdit
            // 
            this.mnuLEdit.Name = "mnuLEdit";
            resources.ApplyResources(this.mnuLEdit, "mnuLEdit");
            this.mnuLEdit.Click += new System.EventHandler(this.EditList);
            // 
            // mnuLDelete
            // 
            this.mnuLDelete.Name = "mnuLDelete";
            resources.ApplyResources(this.mnuLDelete, "mnuLDelete");
            this.mnuLDelete.Click += new System.EventHandler(this.DeleteList);
            // 
            // mnuLItems
            // 
            this.mnuLItems.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuLICut,
            this.mnuLICopy,
            this.mnuLIPaste,
            this.mnuLIDelete});
            this.mnuLItems.Name = "mnuLItems";
            resources.ApplyResources(this.mnuLItems, "mnuLItems");
            // 
            // mnuLICut
            // 
            this.mnuLICut.Name = "mnuLICut"; 
            resources.ApplyResources(this.mnuLICut, "mnuLICut");
            this.mnuLICut.Click += new System.EventHandler(this.CutListItem);
            // 
            // mnuLICopy
            // 
            this.mnuLICopy.Name = "mnuLICopy";
            resources.ApplyResources(this.mnuLICopy, "mnuLICopy");
            this.mnuLICopy.Click += new System.EventHandler(this.CopyListItem);
            // 
            // mnuLIPaste
            // 
            this.mnuLIPaste.Name = "mnuLIPaste";
            resources.ApplyResources(this.mnuLIPaste, "mnuLIPaste");
            this.mnuLIPaste.Click += new System.EventHandler(this.PasteListItem);
            // 
            // mnuLIDelete
            // 
            this.mnuLIDelete.Name = "mnuLIDelete";
            resources.ApplyResources(this.mnuLIDelete, "mnuLIDelete");
            this.mnuLIDelete.Click += new System.EventHandler(this.DeleteList);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem5,
            this.languageToolStripMenuItem});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            resources.ApplyResources(this.toolStripMenuItem5, "toolStripMenuItem5");
            // 
            // languageToolStripMenuItem
            // 
            this.languageToolStripMenuItem.Name = "languageToolStripMenuItem";
            resources.ApplyResources(this.languageToolStripMenuItem, "languageToolStripMenuItem");
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // cntTreeView
            // 
            this.cntTreeView.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cntTreeView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.refreshToolStripMenuItem1,
            this.cntSeparator1,
            this.cntAddNew,
            this.cntSeparator2,
            this.cntEdit,
            this.cntAssetStatus,
            this.cntSeparator3,
            this.cntCut,
            this.cntCopy,
            this.cntCopyAll,
            this.cntSeparator4,
            this.cntPaste,
            this.cntSeparator5,
            this.cntExpandAll,
            this.cntCollapseAll,
            this.cntSeparator6,
            this.cntPasteAbove,
            this.cntPasteBelow,
            this.cntSeparator7,
            this.cntDelete,
            this.cntSeparator8,
            this.cntSetAlarm,
            this.cntSetNodeAlarm,
            this.cntDetachAllAlarms,
            this.cntSeparator9,
            this.cntIntervalComplianceIndicator,
            this.cntSeparator10,
            this.cntAddtoList,
            this.cntSeparator11,
            this.cntBasicTrendingGraph});
            this.cntTreeView.Name = "contextMenuStrip1";
            resources.ApplyResources(this.cntTreeView, "cntTreeView");
            // 
            // refreshToolStripMenuItem1
            // 
            this.refreshToolStripMenuItem1.Image = global::UltraWave_Suite.Properties.Resources.database_export_icon;
            this.refreshToolStripMenuItem1.Name = "refreshToolStripMenuItem1";
            resources.ApplyResources(this.refreshToolStripMenuItem1, "refreshToolStripMenuItem1");
            this.refreshToolStripMenuItem1.Click += new System.EventHandler(this.refreshToolStripMenuItem1_Click);
            // 
            // cntSeparator1
            // 
            this.cntSeparator1.Name = "cntSeparator1";
            resources.ApplyResources(this.cntSeparator1, "cntSeparator1");
            // 
            // cntAddNew
            // 
            this.cntAddNew.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cntNewTreeNode,
            this.cntNewAsset,
            this.cntNewMeasurementPoint,
            this.cntNewMeasurementNode,
            this.cntNewMeasure,
            this.toolStripMenuItem24,
            this.eventToolStripMenuItem});
            this.cntAddNew.Name = "cntAddNew";
            resources.ApplyResources(this.cntAddNew, "cntAddNew");
            // 
            // cntNewTreeNode
            // 
            this.cntNewTreeNode.Name = "cntNewTreeNode";
            resources.ApplyResources(this.cntNewTreeNode, "cntNewTreeNode");
            this.cntNewTreeNode.Click += new System.EventHandler(this.CreateTreeNode);
            // 
            // cntNewAsset
            // 
            this.cntNewAsset.Name = "cntNewAsset";
            resources.ApplyResources(this.cntNewAsset, "cntNewAsset");
            this.cntNewAsset.Click += new System.EventHandler(this.CreateAsset);
            // 
            // cntNewMeasurementPoint
            // 
            this.cntNewMeasurementPoint.Name = "cntNewMeasurementPoint";
            resources.ApplyResources(this.cntNewMeasurementPoint, "cntNewMeasurementPoint");
            this.cntNewMeasurementPoint.Click += new System.EventHandler(this.CreatePointOfMeasure);
            // 
            // cntNewMeasurementNode
            // 
            this.cntNewMeasurementNode.Name = "cntNewMeasurementNode";
            resources.ApplyResources(this.cntNewMeasurementNode, "cntNewMeasurementNode");
            this.cntNewMeasurementNode.Click += new System.EventHandler(this.CreateMesCategory);
            // 
            // cntNewMeasure
            // 
            this.cntNewMeasure.Name = "cntNewMeasure";
            resources.ApplyResources(this.cntNewMeasure, "cntNewMeasure");
            this.cntNewMeasure.Click += new System.EventHandler(this.AddMeasurement);
            // 
            // toolStripMenuItem24
            // 
            this.toolStripMenuItem24.Name = "toolStripMenuItem24";
            resources.ApplyResources(this.toolStripMenuItem24, "toolStripMenuItem24");
            // 
            // eventToolStripMenuItem
            // 
            this.eventToolStripMenuItem.Name = "eventToolStripMenuItem";
            resources.ApplyResources(this.eventToolStripMenuItem, "eventToolStripMenuItem");
            this.eventToolStripMenuItem.Click += new System.EventHandler(this.eventToolStripMenuItem_Click);
            // 
            // cntSeparator2
            // 
            this.cntSeparator2.Name = "cntSeparator2";
            resources.ApplyResources(this.cntSeparator2, "cntSeparator2");
            // 
            // cntEdit
            // 
            this.cntEdit.Name = "cntEdit";
            resources.ApplyResources(this.cntEdit, "cntEdit");
            this.cntEdit.Click += new System.EventHandler(this.EditTreeNode);
            //             
            // cntAssetStatus
            // 
            this.cntAssetStatus.DropDownItems.AddRange(new ToolStripItem[] {
            this.cntInOperationStatus,
            this.cntRedundancyStatus,
            this.cntSendToWorkshop });
            this.cntAssetStatus.Name = "cntAssetStatus";
            resources.ApplyResources(this.cntAssetStatus, "cntAssetStatus");
            this.cntAssetStatus.DropDownOpening += new EventHandler(this.cntAssetStatus_DropDownOpening);
            //             
            // cntInOperationStatus
            //             
            this.cntInOperationStatus.Name = "cntInOperationStatus";
            resources.ApplyResources(this.cntInOperationStatus, "cntInOperationStatus");
            this.cntInOperationStatus.Click += new System.EventHandler(this.cntInOperationStatus_Click);
            //             
            // cntRedundancyStatus
            //             
            this.cntRedundancyStatus.Name = "cntRedundancyStatus";
            resources.ApplyResources(this.cntRedundancyStatus, "cntRedundancyStatus");
            this.cntRedundancyStatus.Click += new System.EventHandler(this.cntRedundancyStatus_Click);
            //             
            // cntSendToWorkshop
            //             
            this.cntSendToWorkshop.Name = "cntSendToWorkshop";
            resources.ApplyResources(this.cntSendToWorkshop, "cntSendToWorkshop");
            this.cntSendToWorkshop.Click += new System.EventHandler(this.cntSendToWorkshop_Click);
            //             
            // cntSeparator3
            // 
            this.cntSeparator3.Name = "cntSeparator3";
            resources.ApplyResources(this.cntSeparator3, "cntSeparator3");
            // 
            // cntCut
            // 
            this.cntCut.Name = "cntCut";
            resources.ApplyResources(this.cntCut, "cntCut");
            this.cntCut.Click += new System.EventHandler(this.CutTreeNode);
            // 
            // cntCopy
            // 
            this.cntCopy.Name = "cntCopy";
            resources.ApplyResources(this.cntCopy, "cntCopy");
            this.cntCopy.Click += new System.EventHandler(this.CopyTreeNode);
            // 
            // cntCopyAll
            //             
            this.cntCopyAll.Name = "cntCopyAll";
            resources.ApplyResources(this.cntCopyAll, "cntCopyAll");
            this.cntCopyAll.Click += new System.EventHandler(this.cntCopyAll_Click);
            // 
            // cntSeparator4
            // 
            this.cntSeparator4.Name = "cntSeparator4";
            resources.ApplyResources(this.cntSeparator4, "cntSeparator4");
            // 
            // cntPaste
            // 
            this.cntPaste.Name = "cntPaste";
            resources.ApplyResources(this.cntPaste, "cntPaste");
            this.cntPaste.Click += new System.EventHandler(this.PasteTreeNode);
            // 
            // cntSeparator5
            // 
            this.cntSeparator5.Name = "cntSeparator5";
            resources.ApplyResources(this.cntSeparator5, "cntSeparator5");
            // 
            // cntExpandAll
            // 
            this.cntExpandAll.Name = "cntExpandAll";
            resources.ApplyResources(this.cntExpandAll, "cntExpandAll");
            this.cntExpandAll.Click += new System.EventHandler(this.mnuExpandAll_Click);
            // 
            // cntCollapseAll
            // 
            this.cntCollapseAll.Name = "cntCollapseAll";
            resources.ApplyResources(this.cntCollapseAll, "cntCollapseAll");
            this.cntCollapseAll.Click += new System.EventHandler(this.mnuCollapseAll_Click);
            // 
            // cntSeparator6
            // 
            this.cntSeparator6.Name = "cntSeparator6";
            resources.ApplyResources(this.cntSeparator6, "cntSeparator6");
            // 
            // cntPasteAbove
            // 
            this.cntPasteAbove.Name = "cntPasteAbove";
            resources.ApplyResources(this.cntPasteAbove, "cntPasteAbove");
            this.cntPasteAbove.Click += new System.EventHandler(this.toolStripMenuItemPasteAbove_Click);
            // 
            // cntPasteBelow
            // 
            this.cntPasteBelow.Name = "cntPasteBelow";
            resources.ApplyResources(this.cntPasteBelow, "cntPasteBelow");
            this.cntPasteBelow.Click += new System.EventHandler(this.toolStripMenuItemPasteBelow_Click);
            // 
            // cntSeparator7
            // 
            this.cntSeparator7.Name = "cntSeparator7";
            resources.ApplyResources(this.cntSeparator7, "cntSeparator7");
            // 
            // cntDelete
            // 
            this.cntDelete.Name = "cntDelete";
            resources.ApplyResources(this.cntDelete, "cntDelete");
            this.cntDelete.Click += new System.EventHandler(this.DeleteTreeNode);
            // 
            // cntSeparator8
            // 
            this.cntSeparator8.Name = "cntSeparator8";
            resources.ApplyResources(this.cntSeparator8, "cntSeparator8");
            // 
            // cntSetAlarm
            // 
            this.cntSetAlarm.Name = "cntSetAlarm";
            resources.ApplyResources(this.cntSetAlarm, "cntSetAlarm");
            this.cntSetAlarm.Click += new System.EventHandler(this.cntSetAlarm_Click);
            //             
            // cntSetNodeAlarm
            // 
            this.cntSetNodeAlarm.Name = "cntSetNodeAlarm";
            resources.ApplyResources(this.cntSetNodeAlarm, "cntSetNodeAlarm");
            this.cntSetNodeAlarm.Click += new System.EventHandler(this.cntSetNodeAlarm_Click);
            // 
            // cntDetachAllAlarms
            // 
            this.cntDetachAllAlarms.Name = "cntDetachAllAlarms";
            resources.ApplyResources(this.cntDetachAllAlarms, "cntDetachAllAlarms");
            this.cntDetachAllAlarms.Click += new System.EventHandler(this.tsmDetachAllAlarms_Click);
            //             
            // cntSeparator9
            // 
            this.cntSeparator9.Name = "cntSeparator9";
            resources.ApplyResources(this.cntSeparator9, "cntSeparator9");
            // 
            // cntIntervalComplianceIndicator
            // 
            this.cntIntervalComplianceIndicator.Name = "cntIntervalComplianceIndicator";
            resources.ApplyResources(this.cntIntervalComplianceIndicator, "cntIntervalComplianceIndicator");
            this.cntIntervalComplianceIndicator.Click += new System.EventHandler(this.cntIntervalComplianceIndicator_Click);
            // 
            // cntSeparator10
            // 
            this.cntSeparator10.Name = "cntSeparator10";
            resources.ApplyResources(this.cntSeparator10, "cntSeparator10");
            // 
            // cntAddtoList
            // 
            this.cntAddtoList.DropDownItems.AddRange(new ToolStripItem[] { this.cntAddToDevice, this.cntAddToSDT170 });
            this.cntAddtoList.Name = "cntAddtoList";
            resources.ApplyResources(this.cntAddtoList, "cntAddtoList");
            // 
            // cntAddToDevice
            // 
            this.cntAddToDevice.DropDownItems.AddRange(new ToolStripItem[] { this.newListSDT270ToolStripMenuItem,
            this.toolStripMenuItem30});
            this.cntAddToDevice.Name = "cntAddToDevice";
            resources.ApplyResources(this.cntAddToDevice, "cntAddToDevice");
            // 
            // newListSDT270ToolStripMenuItem
            // 
            this.newListSDT270ToolStripMenuItem.Name = "newListSDT270ToolStripMenuItem";
            resources.ApplyResources(this.newListSDT270ToolStripMenuItem, "newListSDT270ToolStripMenuItem");
            this.newListSDT270ToolStripMenuItem.Tag = "SDT270";
            this.newListSDT270ToolStripMenuItem.Click += new EventHandler(this.CreateNewList_AddToList);
            // 
            // toolStripMenuItem30
            // 
            this.toolStripMenuItem30.Name = "toolStripMenuItem30";
            resources.ApplyResources(this.toolStripMenuItem30, "toolStripMenuItem30");
            // 
            // cntAddToSDT170
            // 
            this.cntAddToSDT170.DropDownItems.AddRange(new ToolStripItem[] {this.newListSDT170ToolStripMenuItem,
            toolStripMenuItem38 });
            this.cntAddToSDT170.Name = "cntAddToSDT170";
            resources.ApplyResources(this.cntAddToSDT170, "cntAddToSDT170");
            // 
            // newListSDT170ToolStripMenuItem
            // 
            this.newListSDT170ToolStripMenuItem.Name = "newListSDT170ToolStripMenuItem";
            resources.ApplyResources(this.newListSDT170ToolStripMenuItem, "newListSDT170ToolStripMenuItem");
            this.newListSDT170ToolStripMenuItem.Tag = "SDT170";
            this.newListSDT170ToolStripMenuItem.Click += new EventHandler(this.CreateNewList_AddToList);
            // 
            // toolStripMenuItem38
            // 
            this.toolStripMenuItem38.Name = "toolStripMenuItem38";
            resources.ApplyResources(this.toolStripMenuItem38, "toolStripMenuItem38");
            // 
            // cntSeparator11
            // 
            this.cntSeparator11.Name = "cntSeparator11";
            resources.ApplyResources(this.cntSeparator11, "cntSeparator11");
            // 
            // cntBasicTrendingGraph
            // 
            this.cntBasicTrendingGraph.Name = "cntBasicTrendingGraph";
            resources.ApplyResources(this.cntBasicTrendingGraph, "cntBasicTrendingGraph");
            this.cntBasicTrendingGraph.Click += new System.EventHandler(this.basicTrendingGraphToolStripMenuItem_Click);            
            // 
            // cntListView
            // 
            this.cntListView.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cntListView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cntListCut,
            this.cntListCopy,
            this.cntListPaste,
            this.toolStripSeparator6,
            this.cntListDelete,
            this.toolStripSeparator7,
            this.toolStripMenuItem21,
            this.toolStripMenuItem22,
            this.toolStripSeparator18,
            this.cntListEdit,
            this.toolStripSeparator27,
            this.cntListLubeThingsYouNeedReport,
            this.toolStripMenuItem33});
            this.cntListView.Name = "contextMenuStrip1";
            resources.ApplyResources(this.cntListView, "cntListView");
            // 
            // cntListCut
            // 
            this.cntListCut.Name = "cntListCut";
            resources.ApplyResources(this.cntListCut, "cntListCut");
            this.cntListCut.Click += new System.EventHandler(this.CutListItem);
            // 
            // cntListCopy
            // 
            this.cntListCopy.Name = "cntListCopy";
            resources.ApplyResources(this.cntListCopy, "cntListCopy");
            this.cntListCopy.Click += new System.EventHandler(this.CopyListItem);
            // 
            // cntListPaste
            // 
            this.cntListPaste.Name = "cntListPaste";
            resources.ApplyResources(this.cntListPaste, "cntListPaste");
            this.cntListPaste.Click += new System.EventHandler(this.PasteListItem);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // cntListDelete
            // 
            this.cntListDelete.Name = "cntListDelete";
            resources.ApplyResources(this.cntListDelete, "cntListDelete");
            this.cntListDelete.Click += new System.EventHandler(this.DeleteList);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // toolStripMenuItem21
            // 
            this.toolStripMenuItem21.Name = "toolStripMenuItem21";
            resources.ApplyResources(this.toolStripMenuItem21, "toolStripMenuItem21");
            this.toolStripMenuItem21.Click += new System.EventHandler(this.ExpandList);
            // 
            // toolStripMenuItem22
            // 
            this.toolStripMenuItem22.Name = "toolStripMenuItem22";
            resources.ApplyResources(this.toolStripMenuItem22, "toolStripMenuItem22");
            this.toolStripMenuItem22.Click += new System.EventHandler(this.CollapseList);
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            resources.ApplyResources(this.toolStripSeparator18, "toolStripSeparator18");
            // 
            // cntListEdit
            // 
            this.cntListEdit.Name = "cntListEdit";
            resources.ApplyResources(this.cntListEdit, "cntListEdit");
            this.cntListEdit.Click += new System.EventHandler(this.cntListEdit_Click);
            //             
            // toolStripSeparator27
            // 
            this.toolStripSeparator27.Name = "toolStripSeparator27";
            resources.ApplyResources(this.toolStripSeparator27, "toolStripSeparator27");
            // 
            // cntListLubeThingsYouNeedReport
            // 
            this.cntListLubeThingsYouNeedReport.Name = "cntListLubeThingsYouNeedReport";
            resources.ApplyResources(this.cntListLubeThingsYouNeedReport, "cntListLubeThingsYouNeedReport");
            this.cntListLubeThingsYouNeedReport.Click += new System.EventHandler(this.cntListLubeThingsYouNeedReport_Click);
            // 
            // toolStripMenuItem33
            // 
            this.toolStripMenuItem33.Name = "toolStripMenuItem33";
            resources.ApplyResources(this.toolStripMenuItem33, "toolStripMenuItem33");

            this.udmDocManager.CaptionStyle = Infragistics.Win.UltraWinDock.CaptionStyle.StatusBarStyle;
            this.udmDocManager.DefaultGroupSettings.SlidingGroupOrientation = Infragistics.Win.UltraWinDock.DefaultableOrientation.Horizontal;
            this.udmDocManager.DefaultGroupSettings.TabLocation = Infragistics.Win.UltraWinDock.Location.Bottom;
            //
            // Right Dock Area
            //
            dockAreaPane10.DockedBefore = new System.Guid("7069106a-15b1-4441-b35d-061981ca38c6");
            dockAreaPane10.FloatingLocation = new System.Drawing.Point(-88, 496);
            dockableControlPane10.Control = this.utabTopPane;
            dockableControlPane10.FlyoutSize = new System.Drawing.Size(358, -1);
            dockableControlPane10.Key = "dTopPane";
            dockableControlPane10.OriginalControlBounds = new System.Drawing.Rectangle(303, 46, 360, 277);
            appearance6.BorderColor = System.Drawing.Color.RoyalBlue;
            dockableControlPane10.Settings.ActiveCaptionAppearance = appearance6;
            dockableControlPane10.Settings.BorderStyleCaption = Infragistics.Win.UIElementBorderStyle.Rounded4;
            dockableControlPane10.Settings.BorderStylePane = Infragistics.Win.UIElementBorderStyle.Rounded4;
            appearance7.BackColor = System.Drawing.Color.Transparent;
            dockableControlPane10.Settings.CaptionAppearance = appearance7;
            dockableControlPane10.Size = new System.Drawing.Size(100, 100);
            dockAreaPane10.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane10});
            dockAreaPane10.Size = new System.Drawing.Size(358, 598);
            //
            // Left Dock Area
            //
            dockAreaPane11.DockedBefore = new System.Guid("6e43caea-9b0a-4d9c-8e24-4da9135671a5");
            dockAreaPane11.FloatingLocation = new System.Drawing.Point(-88, 496);
            dockAreaPane11.Size = new System.Drawing.Size(315, 343);
            //
            // Bottom Dock Area
            //
            dockAreaPane12.DockedBefore = new System.Guid("c8cd2c7b-eeb4-4f52-b204-b5c0e2402e55");
            dockableControlPane11.Control = this.pBottomPane;
            dockableControlPane11.FlyoutSize = new System.Drawing.Size(-1, 310);
            dockableControlPane11.Key = "dBotPane";
            dockableControlPane11.OriginalControlBounds = new System.Drawing.Rectangle(259, 151, 588, 351);
            appearance8.BorderColor = System.Drawing.Color.RoyalBlue;
            dockableControlPane11.Settings.ActiveCaptionAppearance = appearance8;
            dockableControlPane11.Settings.BorderStyleCaption = Infragistics.Win.UIElementBorderStyle.Rounded4;
            dockableControlPane11.Settings.BorderStylePane = Infragistics.Win.UIElementBorderStyle.Rounded4;
            appearance9.BackColor = System.Drawing.Color.Transparent;
            dockableControlPane11.Settings.CaptionAppearance = appearance9;
            dockableControlPane11.Size = new System.Drawing.Size(100, 100);
            dockAreaPane12.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane11});
            appearance10.BackColor = System.Drawing.Color.Transparent;
            dockAreaPane12.Settings.CaptionAppearance = appearance10;
            dockAreaPane12.Size = new System.Drawing.Size(668, 350);
            //
            // Top Dock Area
            //
            dockableControlPane12.Control = this.pNavMaster;
            dockableControlPane12.Key = "dRightPane";
            dockableControlPane12.OriginalControlBounds = new System.Drawing.Rectangle(719, 76, 297, 257);
            appearance11.BorderColor = System.Drawing.Color.RoyalBlue;
            dockableControlPane12.Settings.Appearance = appearance11;
            dockableControlPane12.Settings.BorderStyleCaption = Infragistics.Win.UIElementBorderStyle.Rounded4;
            dockableControlPane12.Settings.BorderStylePane = Infragistics.Win.UIElementBorderStyle.Rounded4;
            appearance12.BackColor = System.Drawing.Color.Transparent;
            dockableControlPane12.Settings.CaptionAppearance = appearance12;
            dockableControlPane12.Size = new System.Drawing.Size(100, 100);
            dockAreaPane13.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane12});
            dockAreaPane13.Size = new System.Drawing.Size(184, 246);
            this.udmDocManager.DockAreas.AddRange(new Infragistics.Win.UltraWinDock.DockAreaPane[] {
            dockAreaPane10,
            dockAreaPane11,
            dockAreaPane12,
            dockAreaPane13});
            this.udmDocManager.DragWindowStyle = Infragistics.Win.UltraWinDock.DragWindowStyle.SelectedContent;
            this.udmDocManager.HostControl = this;
            this.udmDocManager.SettingsKey = "MainForm.udmDocManager";            
            this.udmDocManager.ShowDisabledButtons = false;
            this.udmDocManager.ShowPinButton = false;
            this.udmDocManager.SplitterBarWidth = 2;
            this.udmDocManager.UnpinnedTabStyle = Infragistics.Win.UltraWinTabs.TabStyle.InActiveTab;
            this.udmDocManager.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.udmDocManager.WindowStyle = Infragistics.Win.UltraWinDock.WindowStyle.SidePanel;
            this.udmDocManager.AfterDockChange += new Infragistics.Win.UltraWinDock.PaneEventHandler(this.udmDocManager_AfterDockChange);
            this.udmDocManager.PaneHidden += new Infragistics.Win.UltraWinDock.PaneHiddenEventHandler(this.udmDocManager_PaneHidden);
            // 
            // _MainFormUnpinnedTabAreaLeft
            // 
            resources.ApplyResources(this._MainFormUnpinnedTabAreaLeft, "_MainFormUnpinnedTabAreaLeft");
            this._MainFormUnpinnedTabAreaLeft.Name = "_MainFormUnpinnedTabAreaLeft";
            this._MainFormUnpinnedTabAreaLeft.Owner = this.udmDocManager;
            // 
            // _MainFormUnpinnedTabAreaRight
            // 
            resources.ApplyResources(this._MainFormUnpinnedTabAreaRight, "_MainFormUnpinnedTabAreaRight");
            this._MainFormUnpinnedTabAreaRight.Name = "_MainFormUnpinnedTabAreaRight";
            this._MainFormUnpinnedTabAreaRight.Owner = this.udmDocManager;
            // 
            // _MainFormUnpinnedTabAreaTop
            // 
            resources.ApplyResources(this._MainFormUnpinnedTabAreaTop, "_MainFormUnpinnedTabAreaTop");
            this._MainFormUnpinnedTabAreaTop.Name = "_MainFormUnpinnedTabAreaTop";
            this._MainFormUnpinnedTabAreaTop.Owner = this.udmDocManager;
            // 
            // _MainFormUnpinnedTabAreaBottom
            // 
            resources.ApplyResources(this._MainFormUnpinnedTabAreaBottom, "_MainFormUnpinnedTabAreaBottom");
            this._MainFormUnpinnedTabAreaBottom.Name = "_MainFormUnpinnedTabAreaBottom";
            this._MainFormUnpinnedTabAreaBottom.Owner = this.udmDocManager;
            // 
            // _MainFormAutoHideControl
            // 
            resources.ApplyResources(this._MainFormAutoHideControl, "_MainFormAutoHideControl");
            this._MainFormAutoHideControl.Name = "_MainFormAutoHideControl";
            this._MainFormAutoHideControl.Owner = this.udmDocManager;
            // 
            // dockableWindow1
            // 
            this.dockableWindow1.Controls.Add(this.utabTopPane);
            resources.ApplyResources(this.dockableWindow1, "dockableWindow1");
            this.dockableWindow1.Name = "dockableWindow1";
            this.dockableWindow1.Owner = this.udmDocManager;
            // 
            // dockableWindow6
            // 
            this.dockableWindow6.Controls.Add(this.pBottomPane);
            resources.ApplyResources(this.dockableWindow6, "dockableWindow6");
            this.dockableWindow6.Name = "dockableWindow6";
            this.dockableWindow6.Owner = this.udmDocManager;
            // 
            // usStateBar
            //             
            resources.ApplyResources(this.usStateBar, "usStateBar");
            this.usStateBar.Name = "usStateBar";
        }
    }
}
