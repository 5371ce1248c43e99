using VeldeLia;
using Gecko;
using System;
using System.Linq;
using System.Text;
using Newtonsoft.Json.Linq;
using System.Web;
using Newtonsoft.Json;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Data.SQLite;
using System.Data;
namespace BrowserShell {
	internal partial class MainForm: Form {
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ScrapeTradesFromBrowser(Gecko.GeckoWebBrowser a) {
			try
			{
				var rd = (Gecko.GeckoHtmlElement)GetElementById(GetDocument(a), Resources3.StringTable.GetString(117584));
				if (rd == null)
				{
					return;
				}

				var rf = (string)GetInnerHtml(rd);

				rd = (Gecko.GeckoHtmlElement)GetElementById(GetDocument(a), Resources3.StringTable.GetString(120326));

				// Three levels of first child are checked here because the cell lookup further
				// down dereferences them without checking.
				if (rd == null || GetFirstChild(rd) == null || GetFirstChild(GetFirstChild(rd)) == null || GetFirstChild(GetFirstChild(GetFirstChild(rd))) == null)
				{
					return;
				}
				int index = IndexOfText(rf, Resources3.StringTable.GetString(117602));

				// A marker found at position 0 is treated the same as no marker, and the method
				// returns at the else branch below.
				if(index > 0)
				{
					// Skips 9 characters past the start of the opening marker before searching for
					// the closing marker, so the slice starts 9 characters after where the marker
					// was found.
					index += 9;
					int endIndex = IndexOfTextFrom(rf, Resources3.StringTable.GetString(117624), index);
					if (endIndex > 0)
					{
						string jsonText = (string)Substring5(rf, index, endIndex - index);
						// Narrows the slice to run from the first start-token to the last
						// end-token; the end-token itself is left out because the length is
						// endIndex - index.
						index = IndexOfText(jsonText, Resources3.StringTable.GetString(115634));
						endIndex = LastIndexOfText(jsonText, Resources3.StringTable.GetString(115640));
						jsonText = (string)Substring5(jsonText, index, endIndex - index);

						JsonSerializerSettings setting = new JsonSerializerSettings();
						var serializeResult = DeserializeJson(jsonText, setting);

						if (serializeResult != null)
						{
							JContainer rootContainer = serializeResult as JContainer;
							if (rootContainer != null)
							{
								var product = (JToken)GetFirstToken(GetJsonProperty(rootContainer, Resources3.StringTable.GetString(117646)));
								while (product != null)
								{
									string status = product.Value<string>((object)Resources3.StringTable.GetString(117658));
									// Stays 0 when the count is missing or not an integer, so that
									// status gets a quota of 0.
									int countValue = 0;
									try
									{
										countValue = product.Value<int>((object)Resources3.StringTable.GetString(114910));
									}
									catch
									{
									}

									if (StringEqualsOp(status, Resources3.StringTable.GetString(117670)))
									{
										// The byte cast wraps counts above 255 in an unchecked
										// context; for example, 300 becomes 44.
										SetAccountDaiFa(Account, (byte)countValue);
									}
									else if (StringEqualsOp(status, Resources3.StringTable.GetString(117690)))
									{
										SetAccountDaiPing(Account, (byte)countValue);
									}
									else if (StringEqualsOp(status, Resources3.StringTable.GetString(117710)))
									{
										SetAccountDaiShou(Account, (byte)countValue);
									}
									product = (JToken)GetNextToken(product);
								}

								var serializeRow = (JToken)GetFirstToken(GetJsonProperty(rootContainer, Resources3.StringTable.GetString(117736)));

								// Turns the raw counts from the loop above into quotas of
								// ceil(count / 60), so 0 gives 0, 60 gives 1 and 61 gives 2. This
								// must run before the row loop, which compares against these
								// quotas.
								SetAccountDaiFa(Account, (byte)CeilingValue(GetAccountDaiFa(Account) / 60d));
								SetAccountDaiPing(Account, (byte)CeilingValue(GetAccountDaiPing(Account) / 60d));
								SetAccountDaiShou(Account, (byte)CeilingValue(GetAccountDaiShou(Account) / 60d));

								int faCount = 0;
								int shouCount = 0;
								int pingCount = 0;
								bool raiseFa = false;

								while (serializeRow != null)
								{
									try
									{
										VeldeLia.TradeItem tItem = new VeldeLia.TradeItem();

										SetTradeItemCreateTime(tItem, ((JToken)GetJsonProperty(serializeRow, Resources3.StringTable.GetString(117760))).Value<string>((object)Resources3.StringTable.GetString(117782)));
										SetTradeItemState(tItem, ((JToken)GetJsonProperty(serializeRow, Resources3.StringTable.GetString(117806))).Value<string>((object)Resources3.StringTable.GetString(117830)));
										SetTradeItemOperations(tItem, ((JToken)GetFirstToken(GetJsonProperty(serializeRow, Resources3.StringTable.GetString(117842)))).Value<string>((object)Resources3.StringTable.GetString(117830)));
										SetTradeItemSelerNick(tItem, ((JToken)GetJsonProperty(serializeRow, Resources3.StringTable.GetString(117866))).Value<string>((object)Resources3.StringTable.GetString(117882)));
										SetTradeItemShopName(tItem, ((JToken)GetJsonProperty(serializeRow, Resources3.StringTable.GetString(117866))).Value<string>((object)Resources3.StringTable.GetString(117894)));
										SetTradeItemTradeNo(tItem, GetJsonProperty(GetJsonProperty(serializeRow, Resources3.StringTable.GetString(117760)), Resources3.StringTable.GetString(117914)).ToString());
										SetTradeItemTitle(tItem, ((JToken)GetJsonProperty(GetFirstToken(GetJsonProperty(serializeRow, Resources3.StringTable.GetString(117922))), Resources3.StringTable.GetString(117944))).Value<string>((object)Resources3.StringTable.GetString(117964)));
										SetTradeItemPrice(tItem, ((JToken)GetJsonProperty(GetFirstToken(GetJsonProperty(serializeRow, Resources3.StringTable.GetString(117922))), Resources3.StringTable.GetString(117978))).Value<string>((object)Resources3.StringTable.GetString(118000)));

										DateTime createTime = ParseExactDate(GetTradeItemCreateTime(tItem), Resources3.StringTable.GetString(118020), GetCurrentCulture());
										TimeSpan tTimeSpan = SubtractDates(GetNow(), createTime);
										double totalDays = tTimeSpan.TotalDays;

										// Day compares only the day of the month; the totalDays
										// bound stops an order from an earlier month on the same
										// day number from counting. A createTime in the future
										// also passes.
										if (createTime.Day == GetNow().Day && totalDays <= 1d)
										{
											VeldeLia.TBAccount account = Account;
											SetAccountDayTasks(account, GetAccountDayTasks(account) + 1);
										}

										// Rows in this branch are recorded with no quota check,
										// and the last one seen becomes StatusText.
										if (StringEqualsOp(GetTradeItemOperations(tItem), Resources3.StringTable.GetString(120356)))
										{
											StatusText = GetTradeItemTradeNo(tItem);
											if (!Messages.Contains((string)GetTradeItemTradeNo(tItem)))
											{
												Messages.Add((string)GetTradeItemTradeNo(tItem));
											}
											LastUpdated = createTime;
										}
										else if (StringContains(GetTradeItemOperations(tItem), Resources3.StringTable.GetString(120368)))
										{
											// Quotas fill in page order, so only the first N
											// matching rows are recorded.
											if (shouCount < GetAccountDaiShou(Account))
											{
												shouCount++;
												if (!Messages.Contains((string)GetTradeItemTradeNo(tItem)))
												{
													Messages.Add((string)GetTradeItemTradeNo(tItem));
												}
												LastUpdated = createTime;
											}
										}
										else if (StringContains(GetTradeItemOperations(tItem), Resources3.StringTable.GetString(120376)) || StringContains(GetTradeItemState(tItem), Resources3.StringTable.GetString(120392)))
										{
											// The row matching StatusText takes no shipment slot.
											// Instead, the quota is raised by one after the loop.
											if (StringEqualsOp(GetTradeItemTradeNo(tItem), StatusText))
											{
												raiseFa = true;
											}
											else if (faCount < GetAccountDaiFa(Account))
											{
												faCount++;
												if (!Messages.Contains((string)GetTradeItemTradeNo(tItem)))
												{
													Messages.Add((string)GetTradeItemTradeNo(tItem));
												}
												LastUpdated = createTime;
											}
										}
										else if (StringContains(GetTradeItemOperations(tItem), Resources3.StringTable.GetString(120406)))
										{
											if (pingCount < GetAccountDaiPing(Account))
											{
												pingCount++;
												if (!Messages.Contains((string)GetTradeItemTradeNo(tItem)))
												{
													Messages.Add((string)GetTradeItemTradeNo(tItem));
												}
												LastUpdated = createTime;
											}
										}

										// Every row that parses is kept, whether or not it fit a
										// quota. A row that throws, for example on a missing
										// property or an unparsable date, is skipped entirely.
										TradeItems.Add(tItem);
									}
									catch (Exception)
									{
									}

									serializeRow = (JToken)GetNextToken(serializeRow);
								}

								if (raiseFa)
								{
									VeldeLia.TBAccount account = Account;
									SetAccountDaiFa(account, (byte)(GetAccountDaiFa(account) + 1));
								}
							}
						}
					}
				}
				else
				{
					return;
				}

				try
				{
					Gecko.Collections.IDomHtmlCollection<Gecko.GeckoElement> pM = ((Gecko.GeckoElement)(Gecko.GeckoHtmlElement)GetFirstChild(GetFirstChild(GetFirstChild(rd)))).GetElementsByTagName(Resources3.StringTable.GetString(120414));

					if (pM != null && GetGeckoArrayLength(pM) > 0)
					{
						foreach (Gecko.GeckoElement item in pM)
						{
							// Cells with this text are left unchanged.
							if (StringEqualsOp(GetNodeTextContent(item), Resources3.StringTable.GetString(120426)))
							{
								continue;
							}

							if (StringEqualsOp(GetNodeTextContent(item), Resources3.StringTable.GetString(120436)))
							{
								WriteCellValue(item, GetAccountDaiFa(Account));
							}
							else if (StringEqualsOp(GetNodeTextContent(item), Resources3.StringTable.GetString(120446)))
							{
								WriteCellValue(item, GetAccountDaiShou(Account));
							}
							else if (StringEqualsOp(GetNodeTextContent(item), Resources3.StringTable.GetString(120456)))
							{
								WriteCellValue(item, GetAccountDaiPing(Account));
							}
						}
					}

					Gecko.GeckoNode tableNode = (Gecko.GeckoNode)GetFirstChild(rd);

					List<Gecko.GeckoHtmlElement> rows = new List<Gecko.GeckoHtmlElement>();

					foreach (Gecko.GeckoNode tempNode in (Gecko.GeckoNodeCollection)GetNodeChildNodes(tableNode))
					{
						Gecko.GeckoHtmlElement element = tempNode as Gecko.GeckoHtmlElement;

						if (element == null)
						{
							continue;
						}
						if (StringContains(GetElementClassName(element), Resources3.StringTable.GetString(120466)))
						{
							rows.Add(element);
						}
					}

					// lastMatch ends as the index of the last row containing any recorded trade
					// number. If no row matches, it stays 0, and every unmatched row goes to
					// FillDateRow.
					int lastMatch = 0;
					// On these status-filtered URLs, every row without a recorded trade number is
					// removed.
					if (StringContains(GetAbsoluteUri(GetBrowserUrl(a)), Resources3.StringTable.GetString(117670)) || StringContains(GetAbsoluteUri(GetBrowserUrl(a)), Resources3.StringTable.GetString(117710)) || StringContains(GetAbsoluteUri(GetBrowserUrl(a)), Resources3.StringTable.GetString(117690)))
					{
						// Removing a node from the DOM does not shrink `rows`, so the indices stay
						// valid.
						for (int i = 0; i < GetElementListCount(rows); i++)
						{
							string html = (string)GetInnerHtml(rows[i]);
							bool found = false;
							foreach (string tradeNo in Messages)
							{
								if (StringContains(html, tradeNo))
								{
									found = true;
									break;
								}
							}
							if (!found)
							{
								RemoveNodeChild(tableNode, rows[i]);
							}
						}
					}
					else
					{
						for (int i = 0; i < GetElementListCount(rows); i++)
						{
							string html = (string)GetInnerHtml(rows[i]);

							foreach (string tradeNo in Messages)
							{
								if (StringContains(html, tradeNo))
								{
									lastMatch = i;
									break;
								}
							}
						}
						for (int i = 0; i < GetElementListCount(rows); i++)
						{
							string html = (string)GetInnerHtml(rows[i]);
							bool found = false;
							foreach (string tradeNo in Messages)
							{
								if (StringContains(html, tradeNo))
								{
									found = true;
									break;
								}
							}
							if (!found)
							{
								// Unmatched rows before the last matched row are removed; those at
								// or after it are passed to FillDateRow.
								if (lastMatch > i)
								{
									RemoveNodeChild(tableNode, rows[i]);
								}
								else
								{
									FillDateRow(rows[i]);
								}
							}
						}
					}
				}
				catch
				{
				}

				// RetryCount grows on every call that reaches here and is not reset in this
				// method.
				if (RetryCount > 10)
				{
					IsStopped = false;
				}
				RetryCount++;
			}
			catch
			{
			}
		}
	}
}
