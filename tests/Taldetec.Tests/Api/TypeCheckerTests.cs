/*
 * Checks the lengths each placeholder type accepts: PlaceHolder takes 1 to 255 characters,
 * EffectTextPlaceholder takes 0 to 1024, and a length just past either bound throws
 * ArgumentOutOfRangeException.
 */
namespace Taldetec.Tests.Api
{
    using System;
    using Taldetec.Api.Exception.BusinessObjects;
    using Xunit;

    /// <summary>
    /// Texts stored with an exception report must fit their column.
    /// </summary>
    public class TypeCheckerTests
    {
        [Fact]
        public void A_placeholder_value_must_have_1_to_255_characters()
        {
            Assert.Equal("x", new PlaceHolder("x").Value);
            Assert.Equal(255, new PlaceHolder(new string('x', 255)).Value.Length);
            // An empty string is one below PlaceHolder's lower bound, so its constructor throws.
            Assert.Throws<ArgumentOutOfRangeException>(() => new PlaceHolder(string.Empty));
            Assert.Throws<ArgumentOutOfRangeException>(() => new PlaceHolder(new string('x', 256)));
        }

        [Fact]
        public void An_effect_placeholder_value_may_have_0_to_1024_characters()
        {
            Assert.Equal(string.Empty, new EffectTextPlaceholder(string.Empty).Value);
            Assert.Equal(1024, new EffectTextPlaceholder(1, 2, new string('x', 1024)).Value.Length);
            var placeholder = new EffectTextPlaceholder("x");
            // 256 characters pass the property setter: one past PlaceHolder's limit, but within
            // 1024.
            placeholder.Value = new string('x', 256);
            Assert.Equal(256, placeholder.Value.Length);
            Assert.Throws<ArgumentOutOfRangeException>(() => new EffectTextPlaceholder(new string('x', 1025)));
        }
    }
}
