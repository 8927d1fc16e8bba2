using Xunit;
public class Smoke { [Fact] public void Runs() { Assert.Contains(Play.Run("reset", new (string, object)[0], "wait 1"), l => l.EndsWith("scene reset")); } }
