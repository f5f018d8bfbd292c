/*
 * Supplies the separator-finding hooks for four splitting iterators. In each pair, separatorStart
 * finds where the next separator begins in toSplit, searching from a given index, and separatorEnd
 * gives the index where the following piece starts. A return of -1 from separatorStart means no
 * separator was found. The char-matcher, literal-string and fixed-length variants compute these
 * positions from toSplit alone, while the third variant's separatorEnd reads njc.end() and so
 * depends on the find call made by separatorStart.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.lang;

namespace com.google.common.@base
{
	[SourceFile(null)]
	[ElementTypesAreNonnullByDefault(new object[] { (byte)64, "Lcom/google/common/base/ElementTypesAreNonnullByDefault;" })]
	public sealed partial class Splitter : java.lang.Object
	{
		internal partial class CharMatcherStrategy : java.lang.Object, Splitter.Strategy
		{
			internal partial class CharMatcherSplittingIterator : Splitter.SplittingIterator
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				internal override int separatorStart(int start)
				{
					// Returns the index of the first char at or after start that the CharMatcher
					// accepts, or -1 if there is none; a match is one char wide, so separatorEnd
					// adds 1.
					CharMatcher charMatcher = niy.nix;
					CharSequence toSplit = this.toSplit;
					return charMatcher.indexIn(toSplit, start);
				}

				internal override int separatorEnd(int separatorPosition)
				{
					return separatorPosition + 1;
				}
			}
		}

		internal partial class StringSeparatorStrategy : java.lang.Object, Splitter.Strategy
		{
			internal partial class StringSeparatorSplittingIterator : Splitter.SplittingIterator
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				internal override int separatorStart(int start)
				{
					int separatorLength = nja.niz.Length;
					CharSequence toSplit = this.toSplit;
					// last is the final position where the whole separator still fits. For
					// example, length 10 and separator length 3 give last 7, so charAt(i +
					// position) stays in range. A separator longer than toSplit makes last
					// negative, and the loop then never runs.
					int last = toSplit.length() - separatorLength;
					for (int position = start; position <= last; position++)
					{
						bool matches = true;
						// Compares char by char and stops at the first mismatch, so the first
						// position that fully matches, the leftmost occurrence, is returned.
						for (int i = 0; i < separatorLength; i++)
						{
							toSplit = this.toSplit;
							if (toSplit.charAt(i + position) != nja.niz[i])
							{
								matches = false;
								break;
							}
						}
						if (matches)
						{
							return position;
						}
					}
					return -1;
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				internal override int separatorEnd(int separatorPosition)
				{
					return separatorPosition + nja.niz.Length;
				}
			}
		}

		internal partial class PatternStrategy : java.lang.Object, Splitter.Strategy
		{
			internal partial class PatternSplittingIterator : Splitter.SplittingIterator
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				internal override int separatorStart(int start)
				{
					// separatorEnd reads njc.end() instead of using separatorPosition, so it
					// relies on the state left by this find call.
					return njc.find(start) ? njc.start() : -1;
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				internal override int separatorEnd(int separatorPosition)
				{
					return njc.end();
				}
			}
		}

		internal partial class FixedLengthStrategy : java.lang.Object, Splitter.Strategy
		{
			internal partial class FixedLengthSplittingIterator : Splitter.SplittingIterator
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				internal override int separatorStart(int start)
				{
					// Boundaries fall every njd chars. On a 7-char input with njd 3, start 0 gives
					// 3 and start 3 gives 6; from start 6 the sum is 9, past the end, so -1 ends
					// the splitting.
					int nextChunkStart = start + nje.njd;
					CharSequence toSplit = this.toSplit;
					return (nextChunkStart >= toSplit.length()) ? (-1) : nextChunkStart;
				}

				internal override int separatorEnd(int separatorPosition)
				{
					// No chars are consumed between chunks, so the next piece starts right at the
					// boundary.
					return separatorPosition;
				}
			}
		}
	}
}
