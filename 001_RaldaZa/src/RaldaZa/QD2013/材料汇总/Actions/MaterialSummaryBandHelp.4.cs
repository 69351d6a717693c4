/*
 * Supplies the displayed value of each cell in a material summary tree list. When the row element
 * is a ClHzItem, the field name is compared, ignoring case, against a fixed chain of names. A
 * match yields either a property of the item or a value derived from several of its properties,
 * the work rule, the root budget book or the tree's visible nodes. Names not in the chain are
 * passed to the base helper with the original arguments. Any other element yields null before the
 * base helper is consulted.
 */
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.工具类.ClHz;
using RaldaZa.QD2013.Model.材料;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.Util;
using RaldaZa.UIControl;
using DevExpress.Utils.Menu;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace RaldaZa.QD2013.材料汇总.Actions
{
	public partial class MaterialSummaryBandHelp : ElementListBandHelper<MaterialSummaryYgForm>
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object GetNodeValueExtand(Element element, string fieldname, object defvalue, TreeCellState cellstate, TreeListBand band)
		{
			// Only ClHzItem rows are handled; any other element, null included, returns null here,
			// so base.GetNodeValueExtand is never reached for those rows.
			ClHzItem clHzItem = element as ClHzItem;
			if (clHzItem == null)
			{
				return null;
			}
			// Exactly one branch of the chain below fills result, and it is returned at the end;
			// the Hs_LzGfCntHj, Xgszb and XgszbHj branches return directly instead, with the same
			// effect on the caller.
			object result;
			// Every test passes ignoreCase true to string.Compare, so "xscl" or "XSCL" also match;
			// names are tested top to bottom and the first match wins, so moving or adding a
			// branch above an existing one can change which value a column shows.
			if (string.Compare(fieldname, "XsCl", true) == 0)
			{
				result = clHzItem.XsCl;
			}
			else
			{
				if (string.Compare(fieldname, "FlCl", true) == 0)
				{
					result = clHzItem.FlCl;
				}
				else
				{
					if (string.Compare(fieldname, "XsFl", true) == 0)
					{
						result = clHzItem.XsFl;
					}
					else
					{
						if (string.Compare(fieldname, "JsFy", true) == 0)
						{
							result = clHzItem.JsFy;
						}
						else
						{
							if (string.Compare(fieldname, "JsJg", true) == 0)
							{
								result = clHzItem.JsJg;
							}
							else
							{
								if (string.Compare(fieldname, "LzGfCnt", true) == 0)
								{
									result = clHzItem.LzGfCnt;
								}
								else
								{
									if (string.Compare(fieldname, "Hsl", true) == 0)
									{
										result = clHzItem.Hsl;
									}
									else
									{
										if (string.Compare(fieldname, "Wnqd", true) == 0)
										{
											result = clHzItem.Wnqd;
										}
										else
										{
											if (string.Compare(fieldname, "Wnqdhj", true) == 0)
											{
												result = clHzItem.Wnqdhj;
											}
											else
											{
												// The column named YsEdWz is served from the Szxs
												// property, while the column named Szxs is computed
												// in the next branch from other properties; the
												// column names and property names do not line up one
												// to one here.
												if (string.Compare(fieldname, "YsEdWz", true) == 0)
												{
													result = clHzItem.Szxs;
												}
												else
												{
													// Difference of two properties, for example Fjxs 10
													// and Xssl 7.5 give 2.5; the result is boxed as it
													// stands, with no rounding.
													if (string.Compare(fieldname, "Szxs", true) == 0)
													{
														result = (clHzItem.Fjxs - clHzItem.Xssl);
													}
													else
													{
														if (string.Compare(fieldname, "RgCnt", true) == 0)
														{
															result = clHzItem.RgCnt;
														}
														else
														{
															// Plain product of Hsl and LzGfCnt with no rounding,
															// for example Hsl 0.5 and LzGfCnt 40 give 20.
															if (string.Compare(fieldname, "Hs_LzGfCnt", true) == 0)
															{
																result = clHzItem.Hsl * clHzItem.LzGfCnt;
															}
															else
															{
																// The same product is scaled by WsHlhj of the
																// current work rule and rounded to two decimals.
																// GetWsRule's result is cast to GcCalcWsRule, so any
																// other rule type makes the cast throw
																// InvalidCastException. Math.Round uses
																// MidpointRounding.ToEven by default. For example, a
																// product of 20 and WsHlhj 1.23456 give 24.6912,
																// shown as 24.69.
																if (string.Compare(fieldname, "Hs_LzGfCntHj", true) == 0)
																{
																	double num = clHzItem.Hsl * clHzItem.LzGfCnt;
																	double v = num * ((GcCalcWsRule)GetWsRule()).WsHlhj;
																	return Math.Round(v, 2);
																}
																// These two fields return at once rather than
																// through result; the value reaches the caller
																// unchanged either way.
																if (string.Compare(fieldname, "Xgszb", true) == 0)
																{
																	return clHzItem.Xgszb;
																}
																if (string.Compare(fieldname, "XgszbHj", true) == 0)
																{
																	return clHzItem.XgszbHj;
																}
																// JsXssl reads Focucl1, and JsYssl below is Fjxs
																// minus that same Focucl1, so the two columns add up
																// to Fjxs; for example, Fjxs 10 and Focucl1 6 give 6
																// and 4.
																if (string.Compare(fieldname, "JsXssl", true) == 0)
																{
																	result = clHzItem.Focucl1;
																}
																else
																{
																	if (string.Compare(fieldname, "JsYssl", true) == 0)
																	{
																		result = (clHzItem.Fjxs - clHzItem.Focucl1);
																	}
																	else
																	{
																		if (string.Compare(fieldname, "Bdbz", true) == 0)
																		{
																			result = clHzItem.Bdbz;
																		}
																		else
																		{
																			if (string.Compare(fieldname, "Ckj", true) == 0)
																			{
																				result = clHzItem.Ckj;
																			}
																			else
																			{
																				if (string.Compare(fieldname, "Tkj", true) == 0)
																				{
																					result = clHzItem.Tkj;
																				}
																				else
																				{
																					if (string.Compare(fieldname, "Zgj", true) == 0)
																					{
																						result = clHzItem.Zgj;
																					}
																					else
																					{
																						// The value comes from _CalcSzsxJgTip, called with
																						// the current item each time the cell is read.
																						if (string.Compare(fieldname, "Szsxjg", true) == 0)
																						{
																							result = this._CalcSzsxJgTip(clHzItem);
																						}
																						else
																						{
																							if (string.Compare(fieldname, "ZgjHj", true) == 0)
																							{
																								result = clHzItem.ZgjHj;
																							}
																							else
																							{
																								// Only the first HLRec in HLRecList is consulted,
																								// and its HlItem is shown; an empty list yields
																								// null, so the cell is blank rather than zero.
																								if (string.Compare(fieldname, "Flf", true) == 0)
																								{
																									HLRec hLRec = clHzItem.HLRecList.FirstOrDefault<HLRec>();
																									if (hLRec != null)
																									{
																										result = hLRec.HlItem;
																									}
																									else
																									{
																										result = null;
																									}
																								}
																								else
																								{
																									if (string.Compare(fieldname, "FlHj", true) == 0)
																									{
																										result = clHzItem.FlHj;
																									}
																									else
																									{
																										if (string.Compare(fieldname, "ZjXjHj", true) == 0)
																										{
																											result = clHzItem.ZjXjHj;
																										}
																										else
																										{
																											if (string.Compare(fieldname, "ZgjXjHj", true) == 0)
																											{
																												result = clHzItem.ZgjXjHj;
																											}
																											else
																											{
																												if (string.Compare(fieldname, "Ysgs", true) == 0)
																												{
																													result = clHzItem.Ysgs;
																												}
																												else
																												{
																													if (string.Compare(fieldname, "ZjxjhjTip", true) == 0)
																													{
																														result = clHzItem.ZjxjhjTip;
																													}
																													else
																													{
																														// An empty XmMxList yields an empty string.
																														// Otherwise only the first entry's parent, taken as
																														// GcTzSeq, decides the value: Szbm equal to 2 gives
																														// "" and any other value gives "0". Later entries in
																														// the list are not looked at.
																														if (string.Compare(fieldname, "Jzf", true) == 0)
																														{
																															if (DataStructUtil.IsEmpty(clHzItem.XmMxList))
																															{
																																result = "";
																															}
																															else
																															{
																																result = ((clHzItem.XmMxList[0].ParentAs<GcTzSeq>().Szbm == 2) ? "" : "0");
																															}
																														}
																														else
																														{
																															if (string.Compare(fieldname, "Kfzgj", true) == 0)
																															{
																																result = clHzItem.Kfzgj;
																															}
																															else
																															{
																																// Difference of Kfzgj and Ckj times Xssl, for
																																// example (12 - 10) * 3 = 6; a Kfzgj below Ckj gives
																																// a negative amount.
																																if (string.Compare(fieldname, "Yfje", true) == 0)
																																{
																																	result = (clHzItem.Kfzgj - clHzItem.Ckj) * clHzItem.Xssl;
																																}
																																else
																																{
																																	if (string.Compare(fieldname, "Ylje", true) == 0)
																																	{
																																		result = clHzItem.YlJe;
																																	}
																																	else
																																	{
																																		if (string.Compare(fieldname, "Djje", true) == 0)
																																		{
																																			result = clHzItem.DjJe;
																																		}
																																		else
																																		{
																																			if (string.Compare(fieldname, "Clpfzb", true) == 0)
																																			{
																																				result = clHzItem.Clpfzb;
																																			}
																																			else
																																			{
																																				// Qdmll is divided by XmLdTj of the root
																																				// GcBudgetBook found through GetRootNode, so the
																																				// shown value changes whenever that book-level
																																				// figure changes; for example, 50 over 100 gives
																																				// 0.5.
																																				if (string.Compare(fieldname, "Qdmll", true) == 0)
																																				{
																																					result = clHzItem.Qdmll / clHzItem.GetRootNode<GcBudgetBook>().XmLdTj;
																																				}
																																				else
																																				{
																																					if (string.Compare(fieldname, "ZjBcClfxJe", true) == 0)
																																					{
																																						result = clHzItem.ZjBcClfxJe;
																																					}
																																					else
																																					{
																																						if (string.Compare(fieldname, "ZgjBcClfxJe", true) == 0)
																																						{
																																							result = clHzItem.ZgjBcClfxJe;
																																						}
																																						else
																																						{
																																							if (string.Compare(fieldname, "Ztxs", true) == 0)
																																							{
																																								result = clHzItem.Ztxs;
																																							}
																																							else
																																							{
																																								// The tree's visible nodes are counted for those
																																								// with the same Id and the same ParentNode as this
																																								// item. Exactly one match gives an empty string,
																																								// while zero or two or more matches give a star. For
																																								// example, the same item shown twice under one
																																								// parent marks both rows. The visible node list is
																																								// walked again for every cell read, so the cost
																																								// grows with the number of visible rows.
																																								if (string.Compare(fieldname, "SfCounted", true) == 0)
																																								{
																																									if ((from N in this.tree.VisibleNodes().AsEnumerable() where N.Id == clHzItem.Id && N.ParentNode == clHzItem.ParentNode select N).Count<NodeV2>() == 1)
																																									{
																																										result = "";
																																									}
																																									else
																																									{
																																										result = "★";
																																									}
																																								}
																																								else
																																								{
																																									// Qtvf0 through Qtvf8 each map straight to the
																																									// property of the same name, one branch per index.
																																									if (string.Compare(fieldname, "Qtvf0", true) == 0)
																																									{
																																										result = clHzItem.Qtvf0;
																																									}
																																									else
																																									{
																																										if (string.Compare(fieldname, "Qtvf1", true) == 0)
																																										{
																																											result = clHzItem.Qtvf1;
																																										}
																																										else
																																										{
																																											if (string.Compare(fieldname, "Qtvf2", true) == 0)
																																											{
																																												result = clHzItem.Qtvf2;
																																											}
																																											else
																																											{
																																												if (string.Compare(fieldname, "Qtvf3", true) == 0)
																																												{
																																													result = clHzItem.Qtvf3;
																																												}
																																												else
																																												{
																																													if (string.Compare(fieldname, "Qtvf4", true) == 0)
																																													{
																																														result = clHzItem.Qtvf4;
																																													}
																																													else
																																													{
																																														if (string.Compare(fieldname, "Qtvf5", true) == 0)
																																														{
																																															result = clHzItem.Qtvf5;
																																														}
																																														else
																																														{
																																															if (string.Compare(fieldname, "Qtvf6", true) == 0)
																																															{
																																																result = clHzItem.Qtvf6;
																																															}
																																															else
																																															{
																																																if (string.Compare(fieldname, "Qtvf7", true) == 0)
																																																{
																																																	result = clHzItem.Qtvf7;
																																																}
																																																else
																																																{
																																																	if (string.Compare(fieldname, "Qtvf8", true) == 0)
																																																	{
																																																		result = clHzItem.Qtvf8;
																																																	}
																																																	else
																																																	{
																																																		// The lower-case name "zbgs" still matches a column
																																																		// named Zbgs because case is ignored; the value
																																																		// comes from the Zbgs property.
																																																		if (string.Compare(fieldname, "zbgs", true) == 0)
																																																		{
																																																			result = clHzItem.Zbgs;
																																																		}
																																																		else
																																																		{
																																																			// Any name not matched above goes to the base helper
																																																			// with the original element, default value, cell
																																																			// state and band, so columns the base handles keep
																																																			// working; a name added to this chain hides the
																																																			// base's handling of the same name.
																																																			result = base.GetNodeValueExtand(element, fieldname, defvalue, cellstate, band);
																																																		}
																																																	}
																																																}
																																															}
																																														}
																																													}
																																												}
																																											}
																																										}
																																									}
																																								}
																																							}
																																						}
																																					}
																																				}
																																			}
																																		}
																																	}
																																}
																															}
																														}
																													}
																												}
																											}
																										}
																									}
																								}
																							}
																						}
																					}
																				}
																			}
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			// Single exit for every branch that set result, including null from the Flf branch and
			// whatever the base helper returned.
			return result;
		}
	}
}
