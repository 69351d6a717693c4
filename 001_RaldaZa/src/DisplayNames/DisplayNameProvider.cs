
/*
 * Extends the base display name by appending one fixed looked-up string.
 */
namespace DisplayNames
{
    class DisplayNameProvider : DisplayNameBase
    {
        internal override string GetDisplayName() => base.GetDisplayName() + StringLookup.StringResources.ry2dlVIvIiM(292924);
    }
}
