/*
 * xUnit tests that pin down how the SDK's CellType base class and its style, template, permission
 * and export types behave. Two private cell types carry page, list-view and language scope
 * attributes so that GetDocProperties filtering can be checked. The other tests build SDK objects
 * directly and assert on clone depth, ShouldSerialize results, style combining and lazily created
 * members. Each test makes its own objects, so no state is shared between tests.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using GrapeCity.Forguncy.CellTypes;
using Xunit;

namespace ForguncyPlugins.Tests
{
    public class CellTypeTests
    {
        /// <summary>
        /// The class-level scope allows every page and every list view, so only the attributes on
        /// members narrow TextCellType's properties.
        /// </summary>
        [SupportUsingScope(PageScope.AllPage, ListViewScope.AllListView)]
        private class TextCellType : CellType
        {
            private string _text;
            /// <summary>
            /// Calls the base OnPropertyChanged with no name, yet the first test expects the event
            /// to report "Text", so the name is taken from the calling member.
            /// </summary>
            public string Text { get => _text; set { _text = value; OnPropertyChanged(); } }

            /// <summary>
            /// Starts as an empty list so that the clone test can check that the copy gets its own
            /// list with the same items; Items appears in neither doc-property result below.
            /// </summary>
            public List<string> Items { get; set; } = new List<string>();

            /// <summary>
            /// Narrows Rows to PC pages, so the PC query below includes it and the mobile query
            /// does not.
            /// </summary>
            [SupportUsingScope(PageScope.AllPCPage, ListViewScope.AllListView)]
            public int Rows { get; set; } = 3;

            /// <summary>
            /// Only queries for the Chinese language include ChineseOnly.
            /// </summary>
            [SupportLanguageScope(LanguageScope.Chinese)]
            public bool ChineseOnly { get; set; }

            /// <summary>
            /// Left out of doc properties by GetDesignerPropertyVisible below, not by an attribute.
            /// </summary>
            public string Hidden { get; set; }

            /// <summary>
            /// Names the property that SetCellValue writes and GetCellValue reads.
            /// </summary>
            public override string CellTextPropertyName => nameof(Text);

            public override bool GetDesignerPropertyVisible(string propertyName) => propertyName != nameof(Hidden);
        }

        /// <summary>
        /// Restricted by page, list view and language at once; each of the last three queries below
        /// changes one of these, and each is expected to return nothing.
        /// </summary>
        [SupportUsingScope(PageScope.AllPCPage, ListViewScope.None)]
        [SupportLanguageScope(LanguageScope.Japanese)]
        private class PCJapaneseCellType : CellType
        {
            public string Caption { get; set; }
        }

        [Fact]
        public void CellValue_GoesThroughCellTextProperty_UnlessFormula()
        {
            var cell = new TextCellType();
            string changed = null;
            cell.PropertyChanged += (s, e) => changed = e.PropertyName;

            // A plain value, with the formula flag false, is expected to land in Text and raise
            // PropertyChanged for it.
            cell.SetCellValue(null, "hello", false, null);
            Assert.Equal("hello", cell.Text);
            Assert.Equal(nameof(TextCellType.Text), changed);

            // With the formula flag true, the test expects Text to keep "hello" and GetCellValue
            // to report no formula.
            cell.SetCellValue(null, "=A1", true, null);
            cell.GetCellValue(out var value, out var formula);
            Assert.Equal("hello", value);
            Assert.Null(formula);
        }

        [Fact]
        public void DocProperties_FilterByScopesAndVisibility()
        {
            var cell = new TextCellType { Text = "t" };

            // NormalPCPage, no list view, Japanese: Rows passes its PC-only scope, ChineseOnly
            // fails on language and Hidden is filtered by visibility, which leaves Text = "t" and
            // Rows = 3.
            var pcProperties = cell.GetDocProperties(PageScope.NormalPCPage, ListViewScope.None, LanguageScope.Japanese)
                .ToDictionary(p => p.Item1, p => p.Item2);
            Assert.Equal(new Dictionary<string, object> { ["Text"] = "t", ["Rows"] = 3 }, pcProperties);

            // A mobile page inside a mobile list view with Chinese: Rows drops out and ChineseOnly
            // comes in; names are sorted because their order is not asserted.
            var mobileChinese = cell.GetDocProperties(PageScope.NormalMobilePage, ListViewScope.ListViewInMobilePage, LanguageScope.Chinese)
                .Select(p => p.Item1);
            Assert.Equal(new[] { "ChineseOnly", "Text" }, mobileChinese.OrderBy(n => n));

            var scoped = new PCJapaneseCellType { Caption = "c" };
            Assert.Single(scoped.GetDocProperties(PageScope.NormalPCPage, ListViewScope.None, LanguageScope.Japanese));
            Assert.Empty(scoped.GetDocProperties(PageScope.NormalMobilePage, ListViewScope.None, LanguageScope.Japanese));
            Assert.Empty(scoped.GetDocProperties(PageScope.NormalPCPage, ListViewScope.ListViewInPCPage, LanguageScope.Japanese));
            Assert.Empty(scoped.GetDocProperties(PageScope.NormalPCPage, ListViewScope.None, LanguageScope.Chinese));
        }

        [Fact]
        public void CellTypeClone_CopiesValuesAndDetachesLists()
        {
            // TabIndex comes from the CellType base; a handler is attached so that cloning runs on
            // a cell with a subscriber.
            var cell = new TextCellType { Text = "a", TabIndex = 2 };
            cell.Items.Add("x");
            cell.PropertyChanged += (s, e) => { };

            var copy = (TextCellType)cell.Clone();

            Assert.NotSame(cell, copy);
            Assert.Equal(("a", 2), (copy.Text, copy.TabIndex));
            // Clone is expected to give the copy a new list rather than the same reference, while
            // keeping its contents.
            Assert.NotSame(cell.Items, copy.Items);
            Assert.Equal(new[] { "x" }, copy.Items);
            // A cell type's ToString is expected to be its class name.
            Assert.Equal("TextCellType", copy.ToString());
        }

        [Fact]
        public void PartStyleUnit_BorderStringCloneEqualsAndCombine()
        {
            // BorderString sets all four sides; left reads back the same value, and
            // ShouldSerializeBorderLeftString is false while the shorthand covers it.
            var unit = new PartStyleUnit { BorderString = "1px solid red", PaddingTop = 4, Bold = true, InsideHorizontalBorderString = "1px solid gray" };
            Assert.Equal("1px solid red", unit.BorderLeftString);
            Assert.False(unit.ShouldSerializeBorderLeftString());

            // Setting one side breaks the shorthand, so BorderString becomes null and every side,
            // including the untouched left, must now be serialized on its own.
            unit.BorderTopString = "2px dashed blue";
            Assert.Null(unit.BorderString);
            Assert.True(unit.ShouldSerializeBorderTopString());
            Assert.True(unit.ShouldSerializeBorderLeftString());

            // The clone must be equal and hash equally, and changing FrozenlineColor alone must
            // break equality, so Equals takes that property into account.
            var copy = (PartStyleUnit)unit.Clone();
            Assert.Equal(unit, copy);
            Assert.Equal(unit.GetHashCode(), copy.GetHashCode());
            copy.FrozenlineColor = "gray";
            Assert.NotEqual(unit, copy);

            // The argument's PaddingTop 0 does not replace 4, the gaps in unit (PaddingLeft 6,
            // Background, Opacity, inside vertical border) are filled from the argument, and
            // unit's own top border, Bold and inside horizontal border carry over; unit.Background
            // stays null, so the result is a separate object.
            var combined = unit.CombineStyle(new PartStyleUnit { PaddingTop = 0, PaddingLeft = 6, Background = "white", Opacity = 0.5, InsideVerticalBorderString = "2px dotted" });
            Assert.Equal(4, combined.PaddingTop);
            Assert.Equal(6, combined.PaddingLeft);
            Assert.Equal("white", combined.Background);
            Assert.Equal("2px dashed blue", combined.BorderTopString);
            Assert.Equal(0.5, combined.Opacity);
            Assert.True(combined.Bold);
            Assert.Equal("1px solid gray", combined.InsideHorizontalBorderString);
            Assert.Equal("2px dotted", combined.InsideVerticalBorderString);
            Assert.Null(unit.Background);
        }

        [Fact]
        public void TemplateStyles_SerializeOnlySetUnits_CloneDeeply()
        {
            // NormalStyle is set to null; FocusStyle is left at its default and HoverStyle gets a
            // font colour, so only HoverStyle needs serializing.
            var partStyle = new TemplatePartStyle { Transition = "all 0.2s", NormalStyle = null };
            partStyle.HoverStyle.FontColor = "red";
            Assert.False(partStyle.ShouldSerializeNormalStyle());
            Assert.False(partStyle.ShouldSerializeFocusStyle());
            Assert.True(partStyle.ShouldSerializeHoverStyle());

            var template = new CellTypeStyleTemplate { Key = "k", Category = "c" };
            // An empty Styles dictionary is not serialized.
            Assert.False(template.ShouldSerializeStyles());
            template.Styles["Button"] = partStyle;
            // Clone must copy each part style and each of its units, and a null NormalStyle stays
            // null.
            var copy = template.Clone();

            var copiedPart = copy.Styles["Button"];
            Assert.NotSame(partStyle, copiedPart);
            Assert.NotSame(partStyle.HoverStyle, copiedPart.HoverStyle);
            Assert.Equal(partStyle.HoverStyle, copiedPart.HoverStyle);
            Assert.Null(copiedPart.NormalStyle);
            Assert.Equal(("k", "c", "all 0.2s"), (copy.Key, copy.Category, copiedPart.Transition));
            Assert.True(copy.ShouldSerializeStyles());
        }

        [Fact]
        public void TemplatePart_DefaultsToFourStatesAndTenStyles()
        {
            var part = new TemplatePart();

            Assert.Equal(CellStates.Normal | CellStates.Hover | CellStates.Active | CellStates.Focus, part.SupportStates);
            // Counts the enum values whose bits are all set in the defaults; a zero-valued member
            // would always count, because HasFlag(0) is true.
            Assert.Equal(10, System.Enum.GetValues(typeof(SupportStyles)).Cast<SupportStyles>().Count(s => part.SupportStyles.HasFlag(s)));
            Assert.False(part.SupportStyles.HasFlag(SupportStyles.InnerBorder));
        }

        [Fact]
        public void UIPermission_CloneKeepsSettings_DetachesChildren()
        {
            // A grandchild two levels down that has its own role list, used to check that Clone
            // copies the whole tree.
            var grandChild = new SubUIPermission { Name = "g", AllowRoles = new List<string> { "r" } };
            var permission = new UIPermission
            {
                Name = "p",
                Category = "cat",
                Scope = UIPermissionScope.Visible | UIPermissionScope.Enable,
                Enabled = true,
                Ignore = true,
                AllowRoles = new List<string>(),
                Children = new List<SubUIPermission> { new SubUIPermission { Name = "c", Children = new List<SubUIPermission> { grandChild } } }
            };

            var copy = (UIPermission)permission.Clone();

            Assert.Equal(("p", "cat", UIPermissionScope.Visible | UIPermissionScope.Enable, true, true),
                (copy.Name, copy.Category, copy.Scope, copy.Enabled, copy.Ignore));
            var copiedGrandChild = copy.Children[0].Children[0];
            Assert.NotSame(grandChild, copiedGrandChild);
            Assert.NotSame(grandChild.AllowRoles, copiedGrandChild.AllowRoles);
            Assert.Equal(new[] { "r" }, copiedGrandChild.AllowRoles);
            // An empty AllowRoles list is not serialized, a non-empty Children list is, and the
            // grandchild's unset Children is not.
            Assert.False(copy.ShouldSerializeAllowRoles());
            Assert.True(copy.ShouldSerializeChildren());
            Assert.False(copiedGrandChild.ShouldSerializeChildren());
        }

        [Fact]
        public void ExportResultInfo_AssignmentSetsResetFlags_StylesAreLazy()
        {
            // Both reset flags start false and turn true on any assignment, even of null, so they
            // record that a value was set rather than what it is.
            var info = new ExportResultInfo();
            Assert.False(info.NeedResetExportValue);
            Assert.False(info.NeedResetExportPicture);

            info.ExportValue = null;
            info.ExportPicture = new MemoryStream();

            Assert.True(info.NeedResetExportValue);
            Assert.True(info.NeedResetExportPicture);
            // Two reads return the same instance, so the collection is kept after it is first
            // made.
            Assert.Same(info.ExportStyleInfos, info.ExportStyleInfos);
        }
    }
}
