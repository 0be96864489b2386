/*
 * Invokes the program's entry point through reflection and checks that a GBK file converts to
 * UTF-8 with a BOM and that a single argument fails with both path names.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

public class ProgramTests
{
    // Main is private: call it as the program starts, unwrapped.
    static void Run(params string[] args) =>
        Assembly.Load("gbk2utf8").GetType("gbk2utf8.Program")!
            .GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static)!
            .Invoke(null, BindingFlags.DoNotWrapExceptions, null, new object[] { args }, null);

    [Fact]
    public void ConvertsGbkToUtf8WithBom()
    {
        string src = Path.GetTempFileName(), des = Path.GetTempFileName();
        File.WriteAllBytes(src, new byte[] { 0x61, 0x0A, 0xC4, 0xE3, 0xBA, 0xC3 });
        Run(src, des);
        // Expected output is the three BOM bytes, then the ASCII bytes unchanged, then the
        // re-encoded text.
        Assert.Equal(new byte[] { 0xEF, 0xBB, 0xBF, 0x61, 0x0A, 0xE4, 0xBD, 0xA0, 0xE5, 0xA5, 0xBD }, File.ReadAllBytes(des));
    }

    [Fact]
    public void OneArgumentThrowsWithBothArgumentNames()
    {
        // Assert.Throws matches exactly Exception, which works only because Run uses
        // DoNotWrapExceptions instead of surfacing TargetInvocationException.
        var e = Assert.Throws<Exception>(() => Run("in.txt"));
        Assert.Contains("srcPath", e.Message);
        Assert.Contains("desPath", e.Message);
    }
}
