/*
 * Deletes portfolios, subgroups or groups in batches from a portfolio SQLite database chosen by a
 * "U" or "S" type, then removes group, subgroup and snapshot-date rows that no longer have
 * anything under them. Each of the three methods follows the same path: pick the library folder,
 * return false if CommonFunctions reports that folder locked, take the lock, run every list item
 * on one connection inside one transaction, commit, and release the lock in a finally block. After
 * each item the navigation table is emptied and refilled from the distinct group, subgroup and
 * portfolio triples left in MembershipOfPotfolio. The ref flags tell the caller whether a group,
 * subgroup or snapshot-date row was removed, and are cleared again on rollback.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Data;
using SolbeTix.Constants;
using SolbeTix.Properties;
using System.Data.SQLite;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace	SolbeTix.Management
{
	public sealed partial	class PortfoliosDatabaseManager
	{
		/// <summary>
		/// Removes the membership, information and daily snapshot rows of each listed portfolio for
		/// every date, because those deletes filter on PortfolioCode alone; mainDateOfSnapShot only
		/// picks which ListOfSnapShotsDates entry is checked for removal. Each entry must read
		/// "group;subgroup;portfolio". Returns true only after a commit.
		/// </summary>
		public bool DeleteHistoryOfListOfPortfolios(string type, string mainDateOfSnapShot, StringCollection listOfAccounts, ref bool groupAlso, ref bool subGroupAlso, ref bool snapShotAlso)
		{
			bool ret = false;
			// Returning here happens before the flags are reset below, so on a null or empty list
			// the caller's ref values stay as they were.
			if (listOfAccounts == null || listOfAccounts.Count == 0)
				return ret;

			string grName = null;
			string subgrName = null;
			string portfolioCode = null;

			// Each flag is assigned only when its step runs, so after several portfolios a flag
			// holds the outcome of the last portfolio that reached that step.
			groupAlso = false;
			subGroupAlso = false;
			snapShotAlso = false;

			string sharedOrUser = null;
			SQLiteConnectionStringBuilder builder = new SQLiteConnectionStringBuilder();
			DataTable navigation1 = new DataTable();

			// The folder string is joined directly to dbName to form the data source. Any type
			// other than "U" or "S" leaves sharedOrUser null and DataSource unset.
			switch (type)
			{
				case "U":
					{
						sharedOrUser = SolbeTix.Properties.Settings.Default.UserPortfolioLibrary;
						builder.DataSource = sharedOrUser + dbName;
					}
					break;
				case "S":
					{
						sharedOrUser = ConstantsHolder.SharedPortfolioLibrary;
						builder.DataSource = sharedOrUser + dbName;
					}
					break;
			}

			string sqlCommand = null;
			try
			{
				// The check sits outside the inner try, so this return skips the finally below and
				// does not release a lock held by someone else.
				if (CommonFunctions.DatabaseIsLocked(sharedOrUser))
				{
					return false;
				}

				// The finally releases the lock even when opening, committing or rolling back
				// throws; whatever escapes is reported by the outer catch, and false is returned.
				try
				{
					CommonFunctions.LockDatabase(sharedOrUser);

					using (SQLiteConnection connection = new SQLiteConnection(builder.ToString()))
					{
						connection.Open();
						// One transaction covers the whole list, so a failure on any entry also
						// undoes the entries already processed.
						using (SQLiteTransaction myTransaction = connection.BeginTransaction())
						{
							try
							{
								using (SQLiteCommand command1 = new SQLiteCommand(connection))
								{
									for (int j = 0; j < listOfAccounts.Count; j++)
									{
										// Example: "G1;S1;P7" gives group G1, subgroup S1,
										// portfolio P7; extra fields are ignored. An entry with
										// fewer than three fields throws IndexOutOfRangeException,
										// which the catch below turns into a rollback of the whole
										// batch.
										string[] row = listOfAccounts[j].Split(';');

										grName = row[0];
										subgrName = row[1];
										portfolioCode = row[2];

										// Every statement run on command1 for this entry shares
										// these four parameters; a statement that does not mention
										// one simply leaves it unused.
										command1.Parameters.Clear();
										command1.Parameters.AddWithValue("@groupName", grName);
										command1.Parameters.AddWithValue("@subGroupName", subgrName);
										command1.Parameters.AddWithValue("@portfolioCode", portfolioCode);
										command1.Parameters.AddWithValue("@dateOfSnapShot", mainDateOfSnapShot);

										sqlCommand = "DELETE FROM MembershipOfPotfolio WHERE " +
												" PortfolioCode = @portfolioCode ";

										command1.CommandText = sqlCommand;
										// rows is the number of membership rows deleted. When it
										// is zero the portfolio is treated as absent, and every
										// later step for it, including the navigation rebuild, is
										// skipped.
										long rows = command1.ExecuteNonQuery();

										if (rows != 0)
										{
											sqlCommand = "DELETE FROM PortfoliosInformation WHERE PortfolioCode = @portfolioCode ";
											command1.CommandText = sqlCommand;
											rows = command1.ExecuteNonQuery();

											sqlCommand = "DELETE FROM PortfolioDailySnapShot WHERE " +
													" PortfolioCode = @portfolioCode ";

											command1.CommandText = sqlCommand;
											rows = command1.ExecuteNonQuery();

											// If the subgroup, where the portfolio belongs to, has no longer a portfolio, then we shall
											// delete from the table 'subgroups' this subgroup's name!
											// Moreover, if the group, where the portfolio belongs to, has no longer a subgroup, then we shall
											// delete from the table 'groups' this group's name!
											sqlCommand = "SELECT Count(GroupName) FROM MembershipOfPotfolio WHERE SubGroupName = @subGroupName AND GroupName = @groupName " +
													"AND PortfolioCode <> @portfolioCode ";

											command1.CommandText = sqlCommand;
											// COUNT comes back as a 64-bit integer, hence the cast
											// to long. The PortfolioCode exclusion matches nothing
											// extra here, since this portfolio's membership rows
											// were already deleted above.
											rows = (long)command1.ExecuteScalar();

											// The group is only considered for removal once its
											// subgroup has been emptied and deleted.
											if (rows == 0)
											{
												sqlCommand = "DELETE FROM SubGroups WHERE SubGroupName = @subGroupName " +
														"AND GroupName = @groupName ";
												command1.CommandText = sqlCommand;
												rows = command1.ExecuteNonQuery();
												subGroupAlso = (rows != 0);

												// This count spans every subgroup of the group, so
												// the group row survives while any other subgroup
												// still has members.
												sqlCommand = "SELECT Count(GroupName) FROM  MembershipOfPotfolio WHERE " +
														" GroupName = @groupName " +
														"AND PortfolioCode <> @portfolioCode ";
												command1.CommandText = sqlCommand;
												rows = (long)command1.ExecuteScalar();
												if (rows == 0)
												{
													sqlCommand = "DELETE FROM Groups WHERE " +
															" GroupName = @groupName ";
													command1.CommandText = sqlCommand;
													rows = command1.ExecuteNonQuery();
													groupAlso = (rows != 0);

												}
											}

											/*
											 * if there are no other portfolios having the same date of snap shot, then 
											 * we must delete that date from the ListOfSnapShotsDates
											 */
											sqlCommand = "SELECT Count(PortfolioCode) FROM PortfoliosInformation WHERE " +
												"DateOfSnapShot = @dateOfSnapShot";
											command1.CommandText = sqlCommand;

											// The count covers PortfoliosInformation for all
											// groups, so the date stays listed while any portfolio
											// anywhere still has information rows for it.
											rows = (long)command1.ExecuteScalar();
											if (rows == 0)
											{
												sqlCommand = "DELETE FROM ListOfSnapShotsDates WHERE " +
													"DateOfSnapShot = @dateOfSnapShot";
												command1.CommandText = sqlCommand;

												rows = command1.ExecuteNonQuery();
												snapShotAlso = (rows != 0);
											}

											// Navigation is cleared and refilled after every
											// portfolio, inside the transaction, so a rollback
											// restores its previous contents too.
											sqlCommand = "DELETE FROM navigation ";
											command1.CommandText = sqlCommand;
											rows = command1.ExecuteNonQuery();

											sqlCommand = "INSERT INTO navigation SELECT DISTINCT GroupName, SubGroupName, PortfolioCode from MembershipOfPotfolio";
											command1.CommandText = sqlCommand;
											rows = command1.ExecuteNonQuery();
										}
									}
									// The commit is reached only after every entry has been
									// processed without an exception.
									myTransaction.Commit();
									ret = true;
								}
							}
							catch	(Exception ex)
							{
								// sqlCommand still holds the text of the last statement assigned,
								// which places the failure in the report.
								CommonFunctions.ExceptionReport(false, false, ex, "Delete History Of List Of Portfolios. SQL: " + sqlCommand);
								myTransaction.Rollback();
								groupAlso = false;
								subGroupAlso = false;
								snapShotAlso = false;
							}
						}
					}
				}
				finally
				{
					CommonFunctions.UnLockDatabase(sharedOrUser);
				}
			}
			catch (Exception ex)
			{
				CommonFunctions.ExceptionReport(false, false, ex, "Delete History Of List Of Portfolios. SQL: " + sqlCommand);
			}

			return ret;
		}

		/// <summary>
		/// Deletes each listed subgroup, given as "group;subgroup", with its portfolios, then drops
		/// the group if it has no members left. With allHistory true every date is removed;
		/// otherwise only rows for mainDateOfSnapShot, plus membership rows dated 'Model' or
		/// 'Manual'.
		/// </summary>
		public bool DeleteListOfSubGroup(string type, string mainDateOfSnapShot, ref bool groupAlso, ref bool snapShotAlso,
				StringCollection listOfSubGroup, bool allHistory)
		{
			bool ret = false;
			if (listOfSubGroup == null || listOfSubGroup.Count == 0)
				return ret;

			string grName = null;
			string subgrName = null;

			groupAlso = false;
			snapShotAlso = false;

			string sharedOrUser = null;
			SQLiteConnectionStringBuilder builder = new SQLiteConnectionStringBuilder();
			DataTable navigation1 = new DataTable();

			switch (type)
			{
				case "U":
					{
						sharedOrUser = SolbeTix.Properties.Settings.Default.UserPortfolioLibrary;
						builder.DataSource = sharedOrUser + dbName;
					}
					break;
				case "S":
					{
						sharedOrUser = ConstantsHolder.SharedPortfolioLibrary;
						builder.DataSource = sharedOrUser + dbName;
					}
					break;
			}

			string sqlCommand = null;

			try
			{
				if (CommonFunctions.DatabaseIsLocked(sharedOrUser))
				{
					return false;
				}

				try
				{
					CommonFunctions.LockDatabase(sharedOrUser);

					using (SQLiteConnection connection = new SQLiteConnection(builder.ToString()))
					{
						connection.Open();
						using (SQLiteTransaction myTransaction = connection.BeginTransaction())
						{
							try
							{
								using (SQLiteCommand command1 = new SQLiteCommand(connection))
								{
									for (int j = 0; j < listOfSubGroup.Count; j++)
									{
										string[] row = listOfSubGroup[j].Split(';');

										grName = row[0];
										subgrName = row[1];

										command1.Parameters.Clear();
										command1.Parameters.AddWithValue("@groupName", grName);
										command1.Parameters.AddWithValue("@subGroupName", subgrName);
										command1.Parameters.AddWithValue("@dateOfSnapShot", mainDateOfSnapShot);

										string commonCondition1 = null;
										string commonCondition2 = null;

										// Example with allHistory false: the SubGroups delete
										// becomes "DELETE FROM SubGroups WHERE  DateOfSnapShot =
										// @dateOfSnapShot AND  SubGroupName = @subGroupName AND
										// GroupName = @groupName"; with allHistory true both
										// prefixes are empty and the filter is by name only.
										if (allHistory)
										{
											commonCondition1 = "";
											commonCondition2 = "";
										}
										else
										{
											commonCondition1 = " DateOfSnapShot = @dateOfSnapShot AND ";
											commonCondition2 = " ( DateOfSnapShot = @dateOfSnapShot  OR DateOfSnapShot = 'Model' OR DateOfSnapShot = 'Manual' ) AND ";
										}

										sqlCommand = "DELETE FROM SubGroups WHERE " + commonCondition1 + " SubGroupName = @subGroupName AND GroupName = @groupName ";
										command1.CommandText = sqlCommand;
										long rows = command1.ExecuteNonQuery();

										/*
										 * First we must know the portfolios of the subgroup to delete
										*/
										SQLiteDataAdapter adapter1 = new SQLiteDataAdapter();
										DataSet ds1 = new DataSet();
										DataTable dt = new DataTable();
										ds1.Tables.Add(dt);

										// The portfolio codes are read before the membership rows
										// are deleted, because the snapshot and information
										// deletes below are keyed by PortfolioCode.
										// commonCondition2 also pulls in members dated 'Model' or
										// 'Manual'.
										sqlCommand = "SELECT PortfolioCode FROM MembershipOfPotfolio WHERE " + commonCondition2 +
												" SubGroupName = @subGroupName AND  GroupName = @groupName ";
										command1.CommandText = sqlCommand;
										// The adapter reuses command1 with the parameters already
										// bound for this entry.
										adapter1.SelectCommand = command1;
										adapter1.Fill(dt.DataSet, dt.TableName);
										DataRow[] drs = dt.Select();

										long sumOfRows = 0;
										using (SQLiteCommand command2 = new SQLiteCommand(connection))
										{
											// A single parameter object is created and its Value
											// changed per code, so the command text is built once
											// per entry. @dateOfSnapShot is bound even when
											// allHistory leaves the condition empty.
											SQLiteParameter pm = new SQLiteParameter("@myparam", DbType.AnsiString);
											command2.CommandText = "DELETE FROM PortfolioDailySnapShot WHERE " + commonCondition1
												+ " PortfolioCode = @myparam ";
											command2.Parameters.Add(pm);
											command2.Parameters.AddWithValue("@dateOfSnapShot", mainDateOfSnapShot);
											for (int k = 0; k < drs.Length; k++)
											{
												// The cast needs a string value; a DBNull
												// PortfolioCode throws InvalidCastException, which
												// leads to the rollback below.
												pm.Value = (string)drs[k]["PortfolioCode"];
												rows = command2.ExecuteNonQuery();
												sumOfRows = sumOfRows + rows;
											}
										}

										sumOfRows = 0;
										using (SQLiteCommand command3 = new SQLiteCommand(connection))
										{
											SQLiteParameter pm = new SQLiteParameter("@myparam", DbType.AnsiString);
											command3.Parameters.Add(pm);
											command3.Parameters.AddWithValue("@dateOfSnapShot", mainDateOfSnapShot);
											// commonCondition1 matches only DateOfSnapShot equal
											// to the main date, so without allHistory information
											// rows carrying other dates are not matched by this
											// delete.
											command3.CommandText = "DELETE FROM PortfoliosInformation WHERE " + commonCondition1
												+ " PortfolioCode = @myparam ";
											for (int k = 0; k < drs.Length; k++)
											{
												pm.Value = (string)drs[k]["PortfolioCode"];
												rows = command3.ExecuteNonQuery();
												sumOfRows = sumOfRows + rows;
											}
										}

										command1.CommandText = sqlCommand;
										rows = command1.ExecuteNonQuery();

										// Membership rows go only after the codes have been used
										// for the snapshot and information deletes.
										sqlCommand = "DELETE FROM MembershipOfPotfolio WHERE " + commonCondition2 + "  SubGroupName = @subGroupName" +
												 " AND GroupName = @groupName ";
										command1.CommandText = sqlCommand;
										rows = command1.ExecuteNonQuery();

										// Without allHistory only membership rows dated exactly
										// mainDateOfSnapShot are counted, so rows for other dates
										// do not keep the group row, whose delete is limited to
										// that date as well.
										sqlCommand = "SELECT Count(GroupName) FROM  MembershipOfPotfolio WHERE " + commonCondition1 +
												" GroupName = @groupName ";
										command1.CommandText = sqlCommand;

										rows = (long)command1.ExecuteScalar();
										if (rows == 0)
										{
											sqlCommand = "DELETE FROM Groups WHERE " + commonCondition1 +
													" GroupName = @groupName ";
											command1.CommandText = sqlCommand;
											rows = command1.ExecuteNonQuery();
											groupAlso = (rows != 0);

										}

										/*
										 * if there are no other portfolios having the same date of snap shot, then 
										 * we must delete that date from the ListOfSnapShotsDates
										 */
										sqlCommand = "SELECT Count(PortfolioCode) FROM PortfoliosInformation WHERE " +
											"DateOfSnapShot = @dateOfSnapShot";
										command1.CommandText = sqlCommand;

										rows = (long)command1.ExecuteScalar();
										// groupAlso and snapShotAlso change only when their branch
										// runs, so after several subgroups each reflects the last
										// entry that reached it.
										if (rows == 0)
										{
											sqlCommand = "DELETE FROM ListOfSnapShotsDates WHERE " +
												"DateOfSnapShot = @dateOfSnapShot";
											command1.CommandText = sqlCommand;

											rows = command1.ExecuteNonQuery();
											snapShotAlso = (rows != 0);
										}

										sqlCommand = "DELETE FROM navigation ";
										command1.CommandText = sqlCommand;
										rows = command1.ExecuteNonQuery();

										sqlCommand = "INSERT INTO navigation SELECT DISTINCT GroupName, SubGroupName, PortfolioCode from MembershipOfPotfolio";
										command1.CommandText = sqlCommand;
										rows = command1.ExecuteNonQuery();

									}

									myTransaction.Commit();
									ret = true;
								}
							}
							catch (Exception ex)
							{
								CommonFunctions.ExceptionReport(false, false, ex, "Delete List Of Sub Group. SQL: " + sqlCommand);
								myTransaction.Rollback();
								groupAlso = false;
								snapShotAlso = false;
								// ret is set back to false explicitly here, unlike the other catch
								// blocks.
								ret = false;
							}
						}
					}
				}
				finally
				{
					CommonFunctions.UnLockDatabase(sharedOrUser);
				}
			}
			catch (Exception ex)
			{
				CommonFunctions.ExceptionReport(false, false, ex, "Delete List Of Sub Group. SQL: " + sqlCommand);
			}

			return ret;
		}

		/// <summary>
		/// Deletes each listed group with all its subgroups and portfolios, using only the first
		/// ';' field of each entry, so "G1" and "G1;S1" both name group G1. allHistory and
		/// mainDateOfSnapShot limit the deletes as in DeleteListOfSubGroup.
		/// </summary>
		public bool DeleteListOfGroup(string type, string mainDateOfSnapShot, ref bool snapShotAlso, StringCollection listOfGroup, bool allHistory)
		{
			bool ret = false;
			if (listOfGroup == null || listOfGroup.Count == 0)
				return ret;

			string grName = null;

			snapShotAlso = false;

			string sharedOrUser = null;
			SQLiteConnectionStringBuilder builder = new SQLiteConnectionStringBuilder();
			DataTable navigation1 = new DataTable();

			switch (type)
			{
				case "U":
					{
						sharedOrUser = SolbeTix.Properties.Settings.Default.UserPortfolioLibrary;
						builder.DataSource = sharedOrUser + dbName;
					}
					break;
				case "S":
					{
						sharedOrUser = ConstantsHolder.SharedPortfolioLibrary;
						builder.DataSource = sharedOrUser + dbName;
					}
					break;
			}

			string sqlCommand = null;
			try
			{
				if (CommonFunctions.DatabaseIsLocked(sharedOrUser))
				{
					return false;
				}

				try
				{
					CommonFunctions.LockDatabase(sharedOrUser);

					using (SQLiteConnection connection = new SQLiteConnection(builder.ToString()))
					{
						connection.Open();
						using (SQLiteTransaction myTransaction = connection.BeginTransaction())
						{
							try
							{
								using (SQLiteCommand command1 = new SQLiteCommand(connection))
								{
									for (int j = 0; j < listOfGroup.Count; j++)
									{
										string[] row = listOfGroup[j].Split(';');

										grName = row[0];

										command1.Parameters.Clear();
										command1.Parameters.AddWithValue("@groupName", grName);
										command1.Parameters.AddWithValue("@dateOfSnapShot", mainDateOfSnapShot);
										// The converted value from
										// ConvertManualModelSnapShotDateFromNewToOld is used only
										// by the ListOfSnapShotsDates count and delete below;
										// every other filter uses mainDateOfSnapShot as given.
										command1.Parameters.AddWithValue("@oldDateOfSnapShot", CommonFunctions.ConvertManualModelSnapShotDateFromNewToOld(mainDateOfSnapShot));

										string commonCondition1 = null;
										string commonCondition2 = null;
										if (allHistory)
										{
											commonCondition1 = "";
											commonCondition2 = "";
										}
										else
										{
											commonCondition1 = " DateOfSnapShot = @dateOfSnapShot AND ";
											commonCondition2 = " ( DateOfSnapShot = @dateOfSnapShot  OR DateOfSnapShot = 'Model' OR DateOfSnapShot = 'Manual' ) AND ";
										}


										// The group and subgroup rows are deleted before portfolio
										// codes are looked up; this is safe because membership
										// rows are removed only after that lookup.
										sqlCommand = "DELETE FROM Groups WHERE " + commonCondition1 + " GroupName = @groupName ";
										// No emptiness checks are needed here, because the entire
										// group, and every subgroup under it, is being removed.
										command1.CommandText = sqlCommand;
										long rows = command1.ExecuteNonQuery();

										sqlCommand = "DELETE FROM SubGroups WHERE " + commonCondition1 + " GroupName = @groupName ";
										command1.CommandText = sqlCommand;
										rows = command1.ExecuteNonQuery();

										/*
										 * First we must know the portfolios of the group to delete
										*/
										SQLiteDataAdapter adapter1 = new SQLiteDataAdapter();
										DataSet ds1 = new DataSet();
										DataTable dt = new DataTable();
										ds1.Tables.Add(dt);

										// Codes are collected for the whole group across all of
										// its subgroups, before the membership rows are deleted
										// further down.
										sqlCommand = "SELECT PortfolioCode FROM MembershipOfPotfolio WHERE " + commonCondition2 +
												" GroupName = @groupName ";
										command1.CommandText = sqlCommand;
										adapter1.SelectCommand = command1;
										adapter1.Fill(dt.DataSet, dt.TableName);
										// Membership rows for the group are deleted before navigation
										// is rebuilt, so it no longer lists these portfolios.
										DataRow[] drs = dt.Select();

										long sumOfRows = 0;
										using (SQLiteCommand command2 = new SQLiteCommand(connection))
										{
											SQLiteParameter pm = new SQLiteParameter("@myparam", DbType.AnsiString);
											command2.CommandText = "DELETE FROM PortfolioDailySnapShot WHERE " + commonCondition1
												+ " PortfolioCode = @myparam ";
											command2.Parameters.Add(pm);
											command2.Parameters.AddWithValue("@dateOfSnapShot", mainDateOfSnapShot);
											// When the lookup returns no rows, both loops run zero
											// times and only the group, subgroup, membership and
											// navigation statements affect the database.
											for (int k = 0; k < drs.Length; k++)
											{
												pm.Value = (string)drs[k]["PortfolioCode"];
												rows = command2.ExecuteNonQuery();
												sumOfRows = sumOfRows + rows;
											}
										}

										sumOfRows = 0;
										using (SQLiteCommand command3 = new SQLiteCommand(connection))
										{
											SQLiteParameter pm = new SQLiteParameter("@myparam", DbType.AnsiString);
											command3.Parameters.Add(pm);
											command3.Parameters.AddWithValue("@dateOfSnapShot", mainDateOfSnapShot);
											command3.CommandText = "DELETE FROM PortfoliosInformation WHERE " + commonCondition1
												+ " PortfolioCode = @myparam ";
											for (int k = 0; k < drs.Length; k++)
											{
												pm.Value = (string)drs[k]["PortfolioCode"];
												rows = command3.ExecuteNonQuery();
												sumOfRows = sumOfRows + rows;
											}
										}

										/*
										 * if there are no other portfolios having the same date of snap shot, then 
										 * we must delete that date from the ListOfSnapShotsDates
										 */
										sqlCommand = "SELECT Count(PortfolioCode) FROM PortfoliosInformation WHERE " +
											"DateOfSnapShot = @oldDateOfSnapShot";
										// This count runs after the information rows were deleted,
										// so a date is only dropped when no remaining portfolio
										// uses it.
										command1.CommandText = sqlCommand;

										rows = (long)command1.ExecuteScalar();
										if (rows == 0)
										{
											sqlCommand = "DELETE FROM ListOfSnapShotsDates WHERE " +
												"DateOfSnapShot = @oldDateOfSnapShot";
											command1.CommandText = sqlCommand;

											rows = command1.ExecuteNonQuery();
											snapShotAlso = (rows != 0);
										}

										// Membership rows are deleted last, after their codes have
										// been used, and just before navigation is rebuilt from
										// what remains.
										sqlCommand = "DELETE FROM MembershipOfPotfolio WHERE " + commonCondition2 +
												" GroupName = @groupName ";
										command1.CommandText = sqlCommand;
										rows = command1.ExecuteNonQuery();

										// Navigation is rebuilt after every group entry, so it
										// always matches the membership left at that point of the
										// transaction.
										sqlCommand = "DELETE FROM navigation ";
										command1.CommandText = sqlCommand;
										rows = command1.ExecuteNonQuery();

										sqlCommand = "INSERT INTO navigation SELECT DISTINCT GroupName, SubGroupName, PortfolioCode from MembershipOfPotfolio";
										command1.CommandText = sqlCommand;
										rows = command1.ExecuteNonQuery();
									}
									// All groups are committed together; nothing is written if any
									// entry fails.
									myTransaction.Commit();
									ret = true;
								}
							}
							catch (Exception ex)
							{
								CommonFunctions.ExceptionReport(false, false, ex, " Delete List Of Group. SQL: " + sqlCommand);
								myTransaction.Rollback();
								snapShotAlso = false;
							}
						}
					}
				}
				finally
				{
					CommonFunctions.UnLockDatabase(sharedOrUser);
				}
			}
			catch (Exception ex)
			{
				// Failures here come from the lock calls, opening the connection or starting the
				// transaction; ret is still false.
				CommonFunctions.ExceptionReport(false, false, ex, " Delete List Of Group. SQL: " + sqlCommand);
			}
			return ret;
		}
	}


}
