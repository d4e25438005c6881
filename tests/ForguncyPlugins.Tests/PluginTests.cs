/*
 * Unit tests for the plugin model helpers: location chains rooted at an object indicator,
 * find-result comparison, the reflective CommonClone, ImageValue cloning, icon attribute lookup
 * and table column collection. Each test builds its own small types or values, so the tests share
 * no state and can run in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GrapeCity.Forguncy.Plugin;
using Xunit;

namespace ForguncyPlugins.Tests
{
    public class PluginTests
    {
        private class PageIndicator : ObjectIndicator<string>
        {
            public PageIndicator(string page) : base(page) { }
            public override string DisplayString => "Page " + Object;
        }

        [Fact]
        public void LocationChain_BuildsPathRootAndSearches()
        {
            var page = "Home";
            var root = new PageIndicator(page);
            // Each AppendProperty returns a new leaf linked to the previous indicator, which gives
            // the chain Page Home -> Cell -> Command.
            var leaf = root.AppendProperty("Cell").AppendProperty("Command");

            Assert.Same(root, leaf.Root);
            // Enum walks from the leaf up to the root, so its order is the reverse of the full
            // string below.
            Assert.Equal(new[] { "Command", "Cell", "Page Home" }, leaf.Enum().Select(l => l.DisplayString));
            Assert.Equal("Page Home->Cell->Command", leaf.FullString);
            // The filter keeps only property indicators and drops the root, and the kept names are
            // joined root first.
            Assert.Equal("Cell|Command", leaf.GetPathString("|", l => l is PropertyIndicator));
            Assert.True(leaf.ContainObject(page));
            // A string with the same characters but a different instance is not found, so the
            // object lookup compares by reference.
            Assert.False(leaf.ContainObject(new string(page.ToCharArray())));
            Assert.True(leaf.ContainProperty("Cell"));
            Assert.False(leaf.ContainProperty("Row"));
            // These calls on a null location do not throw: ContainProperty gives false and
            // AppendProperty starts a new one-element chain.
            Assert.False(((LocationIndicator)null).ContainProperty("Cell"));
            Assert.Equal("Solo", ((LocationIndicator)null).AppendProperty("Solo").FullString);
        }

        [Fact]
        public void FindResultItem_ComparesValueAndPath()
        {
            var a = new FindResultItem { Value = "x", Location = new NameIndicator { Name = "P" }.AppendProperty("Text") };
            var b = new FindResultItem { Value = "x", Location = new NameIndicator { Name = "P" }.AppendProperty("Text") };

            Assert.True(a.IsEquals(b));
            Assert.False(a.IsEquals(new FindResultItem { Value = "y", Location = b.Location }));
            // A missing Location does not equal a present one, while two missing locations with
            // the same value compare equal.
            Assert.False(a.IsEquals(new FindResultItem { Value = "x" }));
            Assert.True(new FindResultItem { Value = "x" }.IsEquals(new FindResultItem { Value = "x" }));
        }

        private class Cloneable : ICloneable
        {
            public int Copies;
            public object Clone() => new Cloneable { Copies = Copies + 1 };
        }

        /// <summary>
        /// The backing field is private to the base class, so the clone has to copy fields declared
        /// on base types as well as those on Item.
        /// </summary>
        private class BaseItem
        {
            private string _secret;
            public string Secret { get => _secret; set => _secret = value; }
        }

        private class Item : BaseItem
        {
            public Cloneable Part;
            public List<Cloneable> Parts;
            public List<string> Names;
            public int[] Numbers;
            public Action Callback;
        }

        [Fact]
        public void CommonClone_CopiesEveryLevel_ClonesCloneablesAndLists()
        {
            var original = new Item
            {
                Secret = "s",
                Part = new Cloneable(),
                Parts = new List<Cloneable> { new Cloneable() },
                Names = new List<string> { "a" },
                Numbers = new[] { 1, 2 },
                Callback = () => { }
            };

            // The asserts expect ICloneable members to be cloned through Clone, so Copies becomes
            // 1. Lists become new instances with cloned elements, arrays keep their contents,
            // delegates are set to null, and a null source gives null.
            var copy = (Item)PluginUtilities.CommonClone(original);

            Assert.Equal("s", copy.Secret);
            Assert.Equal(1, copy.Part.Copies);
            Assert.NotSame(original.Parts, copy.Parts);
            Assert.Equal(1, copy.Parts.Single().Copies);
            Assert.NotSame(original.Names, copy.Names);
            Assert.Equal(new[] { "a" }, copy.Names);
            Assert.Equal(new[] { 1, 2 }, copy.Numbers);
            Assert.Null(copy.Callback);
            Assert.Null(PluginUtilities.CommonClone(null));
        }

        [Fact]
        public void ImageValue_CloneCopiesValues()
        {
            var image = new ImageValue { Name = "a.png", BuiltIn = true, Color = "red" };
            var copy = (ImageValue)((ICloneable)image).Clone();

            Assert.NotSame(image, copy);
            Assert.Equal(("a.png", true, "red"), (copy.Name, copy.BuiltIn, copy.Color));
        }

        [Icon("http://example.com/base.png")]
        private class IconBase { }
        /// <summary>
        /// It has no attribute of its own, so any icon it reports can only come from IconBase.
        /// </summary>
        private class IconChild : IconBase { }
        [Icon("not a uri")]
        private class BadIcon { }

        [Fact]
        public void IconAttribute_InheritsFromBase_BadUriIsNull()
        {
            Assert.Equal(new Uri("http://example.com/base.png"), IconAttribute.GetImage(typeof(IconBase)));
            Assert.Equal(new Uri("http://example.com/base.png"), IconAttribute.GetImage(typeof(IconChild)));
            // A string that is not a valid URI and a null type both give null rather than an
            // exception.
            Assert.Null(IconAttribute.GetImage(typeof(BadIcon)));
            Assert.Null(IconAttribute.GetImage(null));
        }

        [Fact]
        public void TableCheckInfo_AddColumnsKeepsOrder_IgnoresNull()
        {
            var info = new TableCheckInfo("Orders");
            info.AddColumns("Id", "Total");
            // The null argument adds nothing and the repeated Id is kept, so columns are appended
            // in call order and duplicates stay.
            info.AddColumns(null);
            info.AddColumns("Id");

            Assert.Equal(new[] { "Id", "Total", "Id" }, info.ColumnNames);
        }
    }
}
