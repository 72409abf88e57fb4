/*
 * Contract for items that render and expose name, key, sort key and JSON forms.
 */
using System;

namespace Core.HtmHelpers
{
    public interface IMatchPair
    {
        string Render();
        string GetNameValue();
        string GetKeyValue();
        Object GetOrderByKeyValue();
        string ToJSONString();
        Object ToJSON();
    }
}
