/*
 * Checks that Start.FindType accepts a type and its subclasses but rejects unrelated types,
 * interfaces, and object compared with itself.
 */
using System.ComponentModel;
using Stimulsoft.Install;
using Xunit;

public class StartTests
{
	[Fact]
	public void FindTypeMatchesTheTypeAndWhatDerivesFromIt()
	{
		Assert.True(Start.FindType(typeof(Component), typeof(Component)));
		Assert.True(Start.FindType(typeof(System.Windows.Forms.Timer), typeof(Component)));
		Assert.False(Start.FindType(typeof(string), typeof(Component)));
		Assert.False(Start.FindType(typeof(object), typeof(object)));
		Assert.False(Start.FindType(typeof(IComponent), typeof(Component)));
	}
}
