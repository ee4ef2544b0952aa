/*
 * Converts a numeric role id to a digit string and back, position by position. Each digit is
 * replaced by its index in the key string for its position, and decoding looks that index up in
 * the same key string. The key table depends on the package channel, so both directions must run
 * under the same channel to round-trip.
 */
using System.Text;
using UnityEngine;
using BRASABEX.Game;

namespace BRASABEX.Engine
{
	/// <summary>
	///  按既有的角色ID映射算法写的
	/// </summary>
	public class GDPRUtility
	{
		//正式算法
		private static readonly string[] s_RoleIdEncryptKey = {
			"9876543210", "9876543210", "9876543210", "9876543210", "9876543210",
			"9876543210", "9876543210", "9876543210", "9876543210", "9876543210",
			"9876543210", "9876543210", "9876543210", "9876543210", "9876543210",
			"9876543210", "9876543210", "9876543210", "9876543210", "9876543210",
			"9876543210"			
		};
		//测试算法
		private static readonly string[] s_RoleIdEncryptKey_Test = {
			"0123456789","0123456789","0123456789","0123456789","0123456789",
			"0123456789","0123456789","0123456789","0123456789","0123456789",			
			"0123456789","0123456789","0123456789","0123456789","0123456789",
			"0123456789","0123456789","0123456789","0123456789","0123456789",
			"0123456789"		
		};

		/// <summary>
		/// Picks the first table only when the package channel equals the literal shown; any other
		/// channel gets the second table.
		/// </summary>
		private static string[] GetRoleIdEncodeKey()
		{
			//测试算法有问题，需要做出以下调整  IOS 审核包慎重做出调整
			bool isUseDrpf = HockeyCrashReporter.Instance.GetPackageChannel() == "UseDrpf";
			if (isUseDrpf)
			{
				return s_RoleIdEncryptKey;
			}
			else
			{
				return s_RoleIdEncryptKey_Test;
			}
		}

		/// <summary>
		/// 加密游戏内ID, 输入强制转换为ulong，因为game memory提供的ID怎么玩都出问题
		/// 返回字符串, 以保留开头的0
		/// </summary>
		public static string EncryptRoleId( double roleId )
		{
			// The cast drops any fractional part before the id is written out as decimal digits.
			string id_old = ( (ulong)roleId ).ToString();
			if ( string.IsNullOrEmpty( id_old ) )
				return "0";
			string[] roleIdKeys = GetRoleIdEncodeKey();
			StringBuilder id_new = new StringBuilder( id_old.Length );
			for ( int i = 0; i < id_old.Length; ++i )
			{
				// Only as many positions as there are key strings are encoded; any further digits
				// are dropped.
				if ( i >= roleIdKeys.Length )
					break;
				// A digit missing from its key string gives -1 and is skipped, which shortens the
				// output.
				int index = roleIdKeys[i].IndexOf( id_old[i] );
				if ( index < 0 || index > 9 )
					continue;
				id_new.Append( index );
			}
			return id_new.ToString();
		}

		/// <summary>
		/// 解密游戏内ID, 输入为EncryptRoleId返回的字符串, 开头的0不会丢失
		/// </summary>
		public static double DecryptRoleId( string roleId )
		{
			string id_old = roleId;
			if ( string.IsNullOrEmpty( id_old ) )
				return 0;
			string[] roleIdKeys = GetRoleIdEncodeKey();
			StringBuilder id_new = new StringBuilder( id_old.Length );
			for ( int i = 0; i < id_old.Length; ++i )
			{
				if ( i >= roleIdKeys.Length )
					break;
				// GetNumericValue returns -1 for non-digit characters, so they are skipped.
				int index = (int)char.GetNumericValue( id_old, i );
				if ( index < 0 || index > 9 )
					continue;
				id_new.Append( roleIdKeys[i][index] );
			}
			// Leading zeros from the key lookup vanish here, since the result is parsed as a
			// number.
			return double.Parse( id_new.ToString() );
		}
	}
}
