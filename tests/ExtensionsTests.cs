/*
 * xUnit facts pinning down the enum extensions on two local enums; Color mixes members with a
 * Display name, a Description, both or neither, and Size shares the number 1 with Color.Red. Facts
 * share no state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Belterel.Extensions.EnumExtensons;
using Xunit;

namespace Belterel.Extensions.Tests
{
    public enum Color
    {
        [Display(Name = "Red color")]
        Red = 1,
        [Description("Green color")]
        Green = 2,
        /// <summary>
        /// Blue has both attributes, so the expected dictionary holds two keys mapping to "3".
        /// </summary>
        [Display(Name = "Blue color"), Description("Deep blue")]
        Blue = 3,
        Black = 4
    }

    public enum Size
    {
        Small = 1
    }

    public class ExtensionsTests
    {
        [Fact]
        public void DisplayGivesDisplayName() => Assert.Equal("Red color", Color.Red.Display());

        [Fact]
        public void DisplayGivesEmptyWithoutDisplayOrMember()
        {
            Assert.Equal(string.Empty, Color.Green.Display());
            // 9 names no Color member, and the expected result is the same empty string as for a
            // member without a Display name.
            Assert.Equal(string.Empty, ((Color)9).Display());
        }

        [Fact]
        public void InAndNotIn()
        {
            Assert.True(Color.Red.In(Color.Green, Color.Red));
            Assert.False(Color.Black.In(Color.Green, Color.Red));
            Assert.True(Color.Black.NotIn(Color.Green, Color.Red));
        }

        [Fact]
        public void InDoesNotMatchOtherEnumWithSameNumber()
        {
            // Equal numbers from different enum types must not count as a match.
            Assert.False(Color.Red.In(Size.Small));
            Assert.True(Color.Red.NotIn(Size.Small));
        }

        [Fact]
        public void ToDictionaryMapsNamesToNumbers()
        {
            IDictionary<string, string> expected = new Dictionary<string, string>
            {
                ["Red color"] = "1",
                ["Green color"] = "2",
                ["Blue color"] = "3",
                ["Deep blue"] = "3"
            };
            // Called on Black, the result still spans the whole Color type; Black, having no
            // attribute, contributes no key.
            Assert.Equal(expected, Color.Black.ToDictionary());
        }

        [Fact]
        public void ToIntAndToByte()
        {
            Assert.Equal(3, Color.Blue.ToInt());
            Assert.Equal((byte)3, Color.Blue.ToByte());
        }

        [Fact]
        public void ToEnumFromStringIntAndByte()
        {
            Assert.Equal(Color.Green, "Green".ToEnum<Color>());
            Assert.Equal(Color.Blue, 3.ToEnum<Color>());
            Assert.Equal(Color.Red, ((byte)1).ToEnum<Color>());
        }

        [Fact]
        public void ToEnumKeepsUnknownNumberAndRejectsUnknownName()
        {
            // Unknown numbers pass through unchecked, while an unknown name is expected to throw
            // ArgumentException.
            Assert.Equal((Color)9, 9.ToEnum<Color>());
            Assert.Throws<ArgumentException>(() => "Purple".ToEnum<Color>());
        }

        [Fact]
        public void NamesAndValues()
        {
            // Both lists follow declaration order.
            Assert.Equal(new[] { "Red", "Green", "Blue", "Black" }, Color.Red.Names());
            Assert.Equal(new[] { Color.Red, Color.Green, Color.Blue, Color.Black }, Color.Red.Values().Cast<Color>());
        }
    }
}
