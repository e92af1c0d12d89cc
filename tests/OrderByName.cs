using System.Collections.Generic;
using System.Linq;
using Xunit.Abstractions;
using Xunit.Sdk;

/// <summary>
/// Runs a class's tests in the order of their names, so that the program's jobs run in turn on
/// one window and Quit, which ends it, comes last.
/// </summary>
public class OrderByName : ITestCaseOrderer
{
    public IEnumerable<T> OrderTestCases<T>(IEnumerable<T> TestCases) where T : ITestCase
    {
        return TestCases.OrderBy(t => t.TestMethod.Method.Name);
    }
}
