// Stand-in for JsonFx's JsonIgnoreAttribute: a marker only, since nothing here reads or writes JSON.
using System;

namespace JsonFx.Json
{
    public class JsonIgnoreAttribute : Attribute
    {
    }
}
