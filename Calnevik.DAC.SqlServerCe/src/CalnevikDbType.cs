/*
 * Maps the column type names that data layers use onto System.Data.DbType values, so several names
 * resolve to one type.
 */
using System;
using System.Data;
using System.Data.OleDb;
 
namespace Calnevik.DAC.SqlServerCe
{
 	public enum CalnevikDbType
 	{
 		Binary = DbType.Binary,
 		Byte = DbType.Byte,
 		Boolean = DbType.Boolean,
		Char = DbType.StringFixedLength,
		Date = DbType.Date,
 		DateTime = DbType.DateTime,
 		Decimal = DbType.Decimal,
 		Double = DbType.Double,
 		Int16 = DbType.Int16,
 		Int32 = DbType.Int32,
 		Int64 = DbType.Int64,
 		/// <summary>
 		/// Long and the Varchar family all share DbType.String, so once converted to a value these
 		/// names cannot be told apart by ToString.
 		/// </summary>
 		Long = DbType.String,
 		Raw = DbType.Binary,
 		Single = DbType.Single,
 		TimeStamp = DbType.DateTime,
 		Varchar = DbType.String,
		VarChar = DbType.String, NVarChar = DbType.String, String = DbType.String, STRING = DbType.String,
		Int = DbType.Int32, Integer = DbType.Int32, INTEGER = DbType.Int32,
		Bit = DbType.Boolean, BOOL = DbType.Boolean,
		SmallDateTime = DbType.DateTime, Money = DbType.Decimal, Float = DbType.Double
 	}
}
