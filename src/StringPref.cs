/*
 * Keeps a set of names as one PlayerPrefs string joined by ';'. Every query re-reads and re-splits
 * that string, so nothing is cached, and instances built with the same label see the same data.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A list of names kept in one PlayerPrefs string, saved on each change.
/// </summary>
public class StringPref {

	protected const char separator = ';';
	protected string ppref_label;

	public StringPref(string pprefLabel) {
		ppref_label = pprefLabel;
	}

	protected List<string> getValues() {
		string raw = PlayerPrefs.GetString(ppref_label, string.Empty);
		// Empty entries are dropped, so an empty string gives an empty list and a;;b gives [a, b].
		// A value holding ';' therefore comes back as two entries.
		return new List<string>(raw.Split(new char[] { separator }, StringSplitOptions.RemoveEmptyEntries));
	}

	public void reset() {
		PlayerPrefs.SetString(ppref_label, string.Empty);
		PlayerPrefs.Save();
	}

	public bool has(string value) {
		return getValues().Contains(value);
	}

	public void addValue(string value) {
		List<string> values = getValues();
		// Duplicates are ignored, so each name is stored once and count() never counts one twice.
		if(values.Contains(value)) return;

		values.Add(value);
		PlayerPrefs.SetString(ppref_label, string.Join(separator.ToString(), values.ToArray()));
		PlayerPrefs.Save();
	}

	public int count() {
		return getValues().Count;
	}
}
