/*
 * Checks the length rule of PlaceHolder: texts of 1 to 255 characters are kept as given, while an
 * empty text or one of 256 characters throws ArgumentOutOfRangeException.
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
            // 255 is the longest length accepted, and 256 below is the first one refused.
            Assert.Equal(255, new PlaceHolder(new string('x', 255)).Value.Length);
            Assert.Throws<ArgumentOutOfRangeException>(() => new PlaceHolder(string.Empty));
            Assert.Throws<ArgumentOutOfRangeException>(() => new PlaceHolder(new string('x', 256)));
        }
    }
}
