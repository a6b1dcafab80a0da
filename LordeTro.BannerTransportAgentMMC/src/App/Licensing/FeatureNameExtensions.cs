/*
 * Turns a license feature value into a string by comparing its integer value against numbers read
 * from ValueTable, then reading the matching string from EncodedStringTable. Any value that
 * matches no branch returns an empty string.
 */
namespace App.Licensing
{
	internal static class FeatureNameExtensions
	{
		internal static string GetFeatureName(this LordeTro.Shared.Infrastructure.Models.LicenseInfo.Features feature)
		{
			int value = (int)feature;
			
			// Values at or below this bound are handled here. The switch covers four consecutive
			// values, counted up from a base value.
			if ( value <= ValueTable.GetValue( 12548 ) )
			{
				switch ( value - ValueTable.GetValue( 12552 ) )
				{
					case 0:
						return EncodedStringTable.ReadString( 31933 );
					case 1:
						return EncodedStringTable.ReadString( 31960 );
					case 2:
						return "";
					case 3:
						return EncodedStringTable.ReadString( 32035 );
				}
				if ( value == ValueTable.GetValue( 12556 ) )
				{
					return EncodedStringTable.ReadString( 32112 );
				}
				if ( value == ValueTable.GetValue( 12560 ) )
				{
					return EncodedStringTable.ReadString( 32189 );
				}
				return "";
			}
			// Larger values are split once more by a bound before the exact comparisons.
			if ( value <= ValueTable.GetValue( 12564 ) )
			{
				if ( value == ValueTable.GetValue( 12568 ) )
				{
					return EncodedStringTable.ReadString( 32266 );
				}
				if ( value == ValueTable.GetValue( 12572 ) )
				{
					return EncodedStringTable.ReadString( 32343 );
				}
				return "";
			}
			if ( value == ValueTable.GetValue( 12576 ) )
			{
				return EncodedStringTable.ReadString( 32422 );
			}
			if ( value == ValueTable.GetValue( 12580 ) )
			{
				return EncodedStringTable.ReadString( 32501 );
			}
			
			return "";
		}
	}
}
