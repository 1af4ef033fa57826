using Xunit;
namespace HydroNav.Tests { public class SmokeTest { [Fact] public void Runs() { Assert.True(true); } } }
