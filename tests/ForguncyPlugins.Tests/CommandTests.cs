/*
 * xUnit tests for the Command base class, the starting values of result and export-setting types,
 * and the version carried by the SDK assemblies. SendCommand adds a formula property and a list of
 * ImageValue so that clone depth can be checked.
 */
using System;
using System.Collections.Generic;
using GrapeCity.Forguncy.CellTypes;
using GrapeCity.Forguncy.Commands;
using GrapeCity.Forguncy.Plugin;
using GrapeCity.Forguncy.ServerApi;
using Xunit;

namespace ForguncyPlugins.Tests
{
    public class CommandTests
    {
        private class SendCommand : Command
        {
            public string Target { get; set; }
            [FormulaProperty]
            public object Body { get; set; }
            public List<ImageValue> Images { get; set; } = new List<ImageValue>();
        }

        [Fact]
        public void Command_DefaultsAndClone()
        {
            // Comments and Disabled come from the Command base.
            var command = new SendCommand { Target = "t", Body = "=A1", Comments = "note", Disabled = true };
            command.Images.Add(new ImageValue { Name = "i" });

            // Cast to ICloneable to call the interface's Clone; the copy must hold new ImageValue
            // objects that keep the same names.
            var copy = (SendCommand)((ICloneable)command).Clone();

            Assert.Equal(("t", "=A1", "note", true), (copy.Target, copy.Body, copy.Comments, copy.Disabled));
            Assert.NotSame(command.Images[0], copy.Images[0]);
            Assert.Equal("i", copy.Images[0].Name);
            Assert.Equal("SendCommand", copy.ToString());
            // By default a command is allowed in every scope except notifications.
            Assert.Equal(CommandScope.All & ~CommandScope.Notification, command.GetCommandScope());
            Assert.True(command.GetDesignerPropertyVisible("Target", CommandScope.Cell));
            Assert.False(command.WillNavigateOrReload());
        }

        [Fact]
        public void ResultSettingsAndParams_StartValues()
        {
            var result = new ExecuteResult();
            Assert.Equal((0, true, "", ProcessControl.Continue), (result.ErrCode, result.AllowWriteResultToResponse, result.Log, result.ProcessControl));

            var excel = new ExportPageToExcelSetting();
            Assert.True(excel.ExportFormula);
            Assert.Empty(excel.CellValueInfos);
            Assert.Empty(new ExportPageToPdfSetting().ListViewCurrentRowInfos);
            Assert.Empty(new GenerateListParam().ItemProperties);
            Assert.Empty(new GenerateObjectParam().SubProperties);
        }

        [Fact]
        public void SdkAssemblies_CarryTheProductVersion()
        {
            // The command, cell type, plugin and server API assemblies must all carry the same
            // version as ForguncyVersionPlugin.VersionString.
            var expected = new Version(Forguncy.ForguncyVersionPlugin.VersionString);
            Assert.Equal(expected, typeof(Command).Assembly.GetName().Version);
            Assert.Equal(expected, typeof(CellType).Assembly.GetName().Version);
            Assert.Equal(expected, typeof(PluginUtilities).Assembly.GetName().Version);
            Assert.Equal(expected, typeof(UserInfo).Assembly.GetName().Version);
            Assert.Equal("Forguncy.Commands", typeof(Command).Assembly.GetName().Name);
        }
    }
}
