/*
 * Declares an empty public class that has no members or behavior.
 */
using System;

namespace StatView
{
    public class Converter
    {
    }
}
