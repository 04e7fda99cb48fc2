namespace ManagedUI.Interop
{
    /// <summary>
    /// Helpers that the generated dialog ViewModels import with "using static".
    /// </summary>
    public static class Extensions
    {
    }
}
