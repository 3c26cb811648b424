/*
 * Declares the lookup of the localizable texts in the text document of the object with the given
 * guid.
 */
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.TextDocument;

namespace PELTELOR.ElreVia.ProjectLocalization
{
    public interface ILocalizationHelper
    {
        IEnumerable<ILocalizableText> GetLocalizableTextsFromTextDocument(LocalizationEventArgs args, Guid objectGuid, ITextDocument document);
    }
}
