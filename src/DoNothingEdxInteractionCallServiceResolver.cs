/*
 * Ignores every abort, so failed proxy calls simply return default values.
 */
using System;
namespace Browser.Infrastructure
{
    public class DoNothingEdxInteractionCallServiceResolver : IEdxInteractionCallServiceResolver
    {
        public void OnAbort(Exception ex)
        {
        }
    }
}
