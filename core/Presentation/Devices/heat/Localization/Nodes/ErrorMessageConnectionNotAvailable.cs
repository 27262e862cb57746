/*
 * Builds a two-line message: the unavailable-interface text with its "'{0}'" slot removed,
 * followed by a line asking whether another process is using the interface.
 */
using System;
using Taldetec.Api.MultiLang;
using Taldetec.Presentation.Localization.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Localization.Nodes
{
    class ErrorMessageConnectionNotAvailable : ILocalizationText
    {
        public string Text
        {
            get 
            {
                // Trim strips outer whitespace, so the newline appended later follows the sentence
                // directly.
                string text = MultiLangBase<Taldetec.Api.ml>.ml_string(85, "The configured serial interface '{0}' is currently unavailable!").Trim();

                // Removes the slot instead of filling it, e.g. "...interface '{0}' is
                // currently..." becomes "...interface  is currently..."; a translation that spells
                // the slot differently is left unchanged.
                text = text.Replace("'{0}'", string.Empty);
                // Closes the double space that the removal leaves behind; this is one pass, so a
                // run of four spaces only shrinks to two.
                text = text.Replace("  ", " ");
                // Separates the two texts with the platform line break.
                text += Environment.NewLine;
                text += MultiLangBase<Taldetec.Api.ml>.ml_string(580, "Is another process using the interface?");

                return text;
            }
        }
    }
}
