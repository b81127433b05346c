/*
 * Defines a typed DataSet with one table, Main, holding fifteen string columns and eleven bool
 * columns, plus a row class whose properties read and write those columns by name. The table
 * overrides its row factory so every row it builds is a MainRow, which is what lets the indexer
 * and NewMainRow cast safely. A new row's values start as DBNull, so check the IsXNull helpers
 * before reading a property.
 */
using System;
using System.Data;

namespace mshtml_automation_demo
{
	/// <summary>
	/// Strong-typed DataSet that holds our settings: one table, Main, whose single row is saved
	/// by HandleSettings as the .Settings file beside the exe.
	/// </summary>
	public class Settings : DataSet
	{
		private MainDataTable tableMain;

		/// <summary>
		/// Main and Tables["Main"] both refer to this one table instance.
		/// </summary>
		public Settings()
		{
			// Becomes the root element name when the set is read or written as XML.
			this.DataSetName = "Settings";
			this.tableMain = new MainDataTable();
			this.Tables.Add(this.tableMain);
		}

		public MainDataTable Main
		{
			get { return this.tableMain; }
		}

		public class MainDataTable : DataTable
		{
			public MainDataTable() : base("Main")
			{
				// No defaults or AllowDBNull changes are set, so every column of a fresh row is
				// DBNull until assigned. These names must match the MainRow property strings and
				// the settings dialog's control names after their three-letter prefix.
				foreach (string sName in new string[] { "FName", "PWord", "Goal1", "Goal2", "Goal3", "Goal4", "Goal5",
					"Sound1", "Sound2", "Sound3", "Sound4", "Sound5", "EmailAlert", "YourURL", "YourLinkText" })
				{
					this.Columns.Add(sName, typeof(string));
				}
				foreach (string sName in new string[] { "Popup1", "Popup2", "Popup3", "Popup4", "Popup5",
					"Email1", "Email2", "Email3", "Email4", "Email5", "TakePart" })
				{
					this.Columns.Add(sName, typeof(bool));
				}
			}

			/// <summary>
			/// Casts straight to MainRow. An index at or beyond Rows.Count throws rather than
			/// returning null.
			/// </summary>
			public MainRow this[int index]
			{
				get { return (MainRow)this.Rows[index]; }
			}

			/// <summary>
			/// NewRow goes through NewRowFromBuilder below, so the cast holds. The row stays
			/// detached until AddMainRow is called.
			/// </summary>
			public MainRow NewMainRow()
			{
				return (MainRow)this.NewRow();
			}

			public void AddMainRow(MainRow row)
			{
				this.Rows.Add(row);
			}

			/// <summary>
			/// Together with NewRowFromBuilder, makes the table build MainRow objects. Without both
			/// overrides, NewRow would return plain DataRow and the casts in the indexer and
			/// NewMainRow would throw.
			/// </summary>
			protected override Type GetRowType()
			{
				return typeof(MainRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new MainRow(builder);
			}
		}

		public class MainRow : DataRow
		{
			/// <summary>
			/// Internal, so rows come only from the table's builder, which ties each row to this
			/// table's columns.
			/// </summary>
			internal MainRow(DataRowBuilder rb) : base(rb)
			{
			}

			/// <summary>
			/// Each getter casts the stored object directly, so a DBNull value throws
			/// InvalidCastException. Test the matching IsXNull method first. Setters store the
			/// value under the same column name.
			/// </summary>
			public string FName { get { return (string)this["FName"]; } set { this["FName"] = value; } }
			public string PWord { get { return (string)this["PWord"]; } set { this["PWord"] = value; } }
			public string Goal1 { get { return (string)this["Goal1"]; } set { this["Goal1"] = value; } }
			public string Goal2 { get { return (string)this["Goal2"]; } set { this["Goal2"] = value; } }
			public string Goal3 { get { return (string)this["Goal3"]; } set { this["Goal3"] = value; } }
			public string Goal4 { get { return (string)this["Goal4"]; } set { this["Goal4"] = value; } }
			public string Goal5 { get { return (string)this["Goal5"]; } set { this["Goal5"] = value; } }
			public string Sound1 { get { return (string)this["Sound1"]; } set { this["Sound1"] = value; } }
			public string Sound2 { get { return (string)this["Sound2"]; } set { this["Sound2"] = value; } }
			public string Sound3 { get { return (string)this["Sound3"]; } set { this["Sound3"] = value; } }
			public string Sound4 { get { return (string)this["Sound4"]; } set { this["Sound4"] = value; } }
			public string Sound5 { get { return (string)this["Sound5"]; } set { this["Sound5"] = value; } }
			public string EmailAlert { get { return (string)this["EmailAlert"]; } set { this["EmailAlert"] = value; } }
			public string YourURL { get { return (string)this["YourURL"]; } set { this["YourURL"] = value; } }
			public string YourLinkText { get { return (string)this["YourLinkText"]; } set { this["YourLinkText"] = value; } }
			/// <summary>
			/// Bool getters unbox, so a column that is still DBNull throws just as the string
			/// getters do.
			/// </summary>
			public bool Popup1 { get { return (bool)this["Popup1"]; } set { this["Popup1"] = value; } }
			public bool Popup2 { get { return (bool)this["Popup2"]; } set { this["Popup2"] = value; } }
			public bool Popup3 { get { return (bool)this["Popup3"]; } set { this["Popup3"] = value; } }
			public bool Popup4 { get { return (bool)this["Popup4"]; } set { this["Popup4"] = value; } }
			public bool Popup5 { get { return (bool)this["Popup5"]; } set { this["Popup5"] = value; } }
			public bool Email1 { get { return (bool)this["Email1"]; } set { this["Email1"] = value; } }
			public bool Email2 { get { return (bool)this["Email2"]; } set { this["Email2"] = value; } }
			public bool Email3 { get { return (bool)this["Email3"]; } set { this["Email3"] = value; } }
			public bool Email4 { get { return (bool)this["Email4"]; } set { this["Email4"] = value; } }
			public bool Email5 { get { return (bool)this["Email5"]; } set { this["Email5"] = value; } }
			public bool TakePart { get { return (bool)this["TakePart"]; } set { this["TakePart"] = value; } }

			/// <summary>
			/// Each helper tests for DBNull by column name. For example, IsGoal1Null() is true for
			/// a new row until Goal1 is assigned, and assigning even an empty string makes it
			/// false.
			/// </summary>
			public bool IsFNameNull() { return this.IsNull("FName"); }
			public bool IsPWordNull() { return this.IsNull("PWord"); }
			public bool IsGoal1Null() { return this.IsNull("Goal1"); }
			public bool IsGoal2Null() { return this.IsNull("Goal2"); }
			public bool IsGoal3Null() { return this.IsNull("Goal3"); }
			public bool IsGoal4Null() { return this.IsNull("Goal4"); }
			public bool IsGoal5Null() { return this.IsNull("Goal5"); }
			public bool IsSound1Null() { return this.IsNull("Sound1"); }
			public bool IsSound2Null() { return this.IsNull("Sound2"); }
			public bool IsSound3Null() { return this.IsNull("Sound3"); }
			public bool IsSound4Null() { return this.IsNull("Sound4"); }
			public bool IsSound5Null() { return this.IsNull("Sound5"); }
			public bool IsPopup1Null() { return this.IsNull("Popup1"); }
			public bool IsPopup2Null() { return this.IsNull("Popup2"); }
			public bool IsPopup3Null() { return this.IsNull("Popup3"); }
			public bool IsPopup4Null() { return this.IsNull("Popup4"); }
			public bool IsPopup5Null() { return this.IsNull("Popup5"); }
			public bool IsEmail1Null() { return this.IsNull("Email1"); }
			public bool IsEmail2Null() { return this.IsNull("Email2"); }
			public bool IsEmail3Null() { return this.IsNull("Email3"); }
			public bool IsEmail4Null() { return this.IsNull("Email4"); }
			public bool IsEmail5Null() { return this.IsNull("Email5"); }
		}
	}
}
