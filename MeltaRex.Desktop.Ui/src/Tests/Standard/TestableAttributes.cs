/*
 * Declares an empty class and an empty attribute type, IgnoreReflectionTest, which carries no
 * data.
 */
using System;

namespace MeltaRex.Desktop.Ui.Tests.Standard
{
    class TestableAttributes 
    {
    }

    class IgnoreReflectionTest : Attribute
    {
        
    }
}
