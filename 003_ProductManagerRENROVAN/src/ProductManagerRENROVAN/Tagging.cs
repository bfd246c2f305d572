/*
 * Reads `tags.txt` from the application folder into `Global.TagList`, one trimmed line per tag. It
 * reports "OK" or an error message as a string instead of throwing.
 */
using System;
using System.IO;

namespace ProductManagerRENROVAN
	{
	class Tagging
		{
		public static string ReadTags()
			{
			// read tags
			try
				{
				if (File.Exists(AppSettings.ApplicationPath + "\\tags.txt"))
					{
					// A fresh list replaces any earlier one, so reading twice does not duplicate
					// tags. Blank lines become empty tags.
					Global.TagList = new System.Collections.Generic.List<string>();
					using (StreamReader tags = new StreamReader(AppSettings.ApplicationPath + "\\tags.txt"))
								{
								while (tags.Peek() >= 0)
									{
									string tagEntry = tags.ReadLine();
									tagEntry = tagEntry.Trim();
									Global.TagList.Add(tagEntry);
									}
								}
						}
				else
					{
					return "Could not access Tag List file";
					}

				return "OK";
				}
			catch (Exception err)
				{
				return err.Message;
				}
			}
		}
	}
