/*
 * Attribute whose constructor accepts a Type argument but keeps no state.
 */
using System;

namespace AOT;

public sealed class MonoPInvokeCallbackAttribute : Attribute
{
    public MonoPInvokeCallbackAttribute(Type type)
    {
    }
}
