/*
 * Checks the exact text that Logging.Log writes by pointing the console at two string writers and
 * comparing their contents. Trace, debug, info and fatal lines are expected on standard output,
 * and warn and error lines on standard error.
 */
using System;
using System.IO;
using Logging;
using Xunit;

public class LogTests
{
	/// <summary>
	/// NewLine is fixed to "\n" so the expected strings match on any platform.
	/// </summary>
	private readonly StringWriter output = new StringWriter { NewLine = "\n" };
	private readonly StringWriter errors = new StringWriter { NewLine = "\n" };

	/// <summary>
	/// xUnit builds a new instance for each test, so each test starts with empty writers at TRACE,
	/// which lets every level through.
	/// </summary>
	public LogTests()
	{
		Console.SetOut(output);
		Console.SetError(errors);
		Log.setLogLevel(Log.Level.TRACE);
	}

	[Fact]
	public void mainPrintsItsClass()
	{
		Log.Main();
		Assert.Equal("Logging.Log\n", output.ToString());
	}

	[Fact]
	public void eachLevelWritesWithCallingClass()
	{
		Log.trace("a");
		Log.debug("b");
		Log.info("c");
		Log.warn("d");
		Log.error("e");
		Log.fatal("f");
		// Info puts the message before the class tag, while trace, debug and fatal put level and
		// class first.
		Assert.Equal("[Trace] [LogTests] a\n[Debug] [LogTests] b\nc[LogTests] \n[Fatal] [LogTests] f\n", output.ToString());
		Assert.Equal("d[LogTests] \ne[LogTests] \n", errors.ToString());
	}

	[Fact]
	public void exceptionsWriteTheirText()
	{
		Exception ex = new FormatException("bad-number");
		Log.error(ex);
		Log.debug(ex);
		Log.fatal(ex);
		Assert.Equal("System.FormatException: bad-number[LogTests] \n", errors.ToString());
		Assert.Equal("[Debug] [LogTests] System.FormatException: bad-number\n[Fatal] [LogTests] System.FormatException: bad-number\n", output.ToString());
	}

	[Fact]
	public void levelsBelowTheSetLevelAreNotWritten()
	{
		Log.setLogLevel(Log.Level.WARN);
		Log.info("i");
		Log.warn("w");
		// OFF also suppresses fatal, the highest level.
		Log.setLogLevel(Log.Level.OFF);
		Log.fatal("f");
		Assert.Equal("", output.ToString());
		Assert.Equal("w[LogTests] \n", errors.ToString());
	}
}
