/*
 * Exercises the module's native memory helpers from managed code: allocators backed by new and
 * delete, character copies, strings that keep up to 15 characters inline and move longer text to
 * the heap, vector and list storage, a pointer minimum, an array destructor, re-entrant sections
 * and shared exception counts. Init and Text work on strings by raw offsets, and Destroy fills the
 * shared destroyed list.
 */
using System;
using System.Collections.Generic;
using control_lib;
using NativeLayouts;
using Xunit;

public unsafe class NativeMemoryTests
{
	/// <summary>
	/// Element addresses in the order Destroy saw them; static and shared, so a reader clears it
	/// first.
	/// </summary>
	private static readonly List<long> destroyed = new List<long>();

	private static void Destroy(void* element)
	{
		destroyed.Add((long)element);
	}

	/// <summary>
	/// An empty inline string: capacity 15, length 0, text a lone 0.
	/// </summary>
	private static void Init(NarrowString* text)
	{
		// Strings here start as uninitialized stack or heap bytes, so this must run before any
		// other string call.
		Module1.TidyStorage(text, false, 0uL);
	}

	/// <summary>
	/// A string's text, after checking that a 0 ends it.
	/// </summary>
	private static string Text(NarrowString* text)
	{
		// Offset 16 holds the length in characters, offset 24 the capacity.
		ulong size = *(ulong*)((byte*)text + 16);
		// A capacity above 15 means offset 0 holds a heap pointer to the text; otherwise the
		// characters sit inline from offset 0, as in capacity 15 with length 2.
		sbyte* chars = ((*(ulong*)((byte*)text + 24) > 15) ? (*(sbyte**)text) : ((sbyte*)text));
		// chars[size] is one past the last character, so a string without its 0 terminator fails
		// here.
		Assert.Equal(0, chars[size]);
		return new string(chars, 0, (int)size);
	}

	[Fact]
	public void AllocatorsTakeBlocksFromNewAndRefuseOverflow()
	{
		StringCharAllocator* charAllocator = null;
		WideStringCharAllocator* wideCharAllocator = null;
		StringVectorAllocator* vectorAllocator = null;
		TreeAllocator* treeAllocator = null;
		StringListAllocator* listAllocator = null;
		// One new and delete pair first, so later calls here allocate only the requested blocks
		// and the reuse check below holds.
		Module1.delete(Module1.@new(1uL), 1uL);
		sbyte* chars = Module1.AllocateChars(charAllocator, 40uL);
		Module1.DeallocateChars(charAllocator, chars, 40uL);
		// The block went back through delete: the next request of its size gets it again.
		Assert.Equal((IntPtr)chars, (IntPtr)Module1.@new(40uL));
		Module1.delete(chars, 40uL);
		char* wide = Module1.AllocateWideChars(wideCharAllocator, 3uL);
		Module1.DeallocateWideChars(wideCharAllocator, wide, 3uL);
		NarrowString* strings = Module1.AllocateStringRange(vectorAllocator, 2uL);
		Module1.DeallocateStringRange(vectorAllocator, strings, 2uL);
		TreeNode* treeNodes = Module1.AllocateTreeNodes(treeAllocator, 2uL);
		Module1.DeallocateTreeNodes(treeAllocator, treeNodes, 2uL);
		StringListNode* listNodes = Module1.AllocateListNodes(listAllocator, 2uL);
		Module1.DeallocateListNodes(listAllocator, listNodes, 2uL);
		// A count of zero yields null rather than a block, for characters and list nodes alike.
		Assert.True(Module1.AllocateChars(charAllocator, 0uL) == null);
		Assert.True(Module1.AllocateListNodes(listAllocator, 0uL) == null);
		// One element past each allocator's max size no longer fits in a byte count.
		Assert.Throws<OverflowException>(() => { Module1.AllocateStringRange(vectorAllocator, Module1.GetMaxSize(vectorAllocator, default) + 1); });
		Assert.Throws<OverflowException>(() => { Module1.AllocateListNodes(listAllocator, Module1.GetMaxSize(listAllocator, default) + 1); });
		Assert.Throws<OverflowException>(() => { Module1.AllocateWideChars(wideCharAllocator, Module1.GetMaxSize(wideCharAllocator, default) + 1); });
	}

	[Fact]
	public void CharacterCopiesMoveTheirCountOfCharacters()
	{
		sbyte* narrow = stackalloc sbyte[6];
		char* wide = stackalloc char[6];
		for (int i = 0; i < 6; i++)
		{
			narrow[i] = (sbyte)('a' + i);
			wide[i] = (char)('a' + i);
		}
		// The ranges overlap: copying "abcd" one place right gives "aabcdf", so the source is read
		// before it is overwritten.
		Module1.CopyChars(narrow + 1, narrow, 4uL);
		Assert.Equal("aabcdf", new string(narrow, 0, 6));
		Assert.Equal((IntPtr)narrow, (IntPtr)Module1.CopyChars(narrow, null, 0uL));
		Module1.wmemmove(wide + 1, wide, 4uL);
		Assert.Equal("aabcdf", new string(wide, 0, 6));
		// Copies "df" from positions 4 and 5 to the front, giving "dfbcdf".
		Module1.CopyWideChars(wide, wide + 4, 2uL);
		Assert.Equal("dfbcdf", new string(wide, 0, 6));
		Assert.Equal((IntPtr)wide, (IntPtr)Module1.CopyWideChars(wide, null, 0uL));
	}

	[Fact]
	public void StringsCopyCutAndPadTheirText()
	{
		NarrowString a;
		NarrowString b;
		Init(&a);
		Init(&b);
		Module1.TidyString(&a, 3uL, (sbyte)'x');
		Assert.Equal("xxx", Text(&a));
		// Padding past the 15 inline characters moves the text to the heap.
		Module1.TidyString(&a, 18uL, (sbyte)'y');
		Assert.Equal("xxxyyyyyyyyyyyyyyy", Text(&a));
		Module1.AssignString(&b, &a);
		// Each first 8 bytes is now a heap pointer and they differ, so b got its own copy of the
		// 18 characters.
		Assert.NotEqual(*(long*)&a, *(long*)&b);
		Assert.Equal("xxxyyyyyyyyyyyyyyy", Text(&b));
		Module1.AssignString(&b, &b);
		Assert.Equal("xxxyyyyyyyyyyyyyyy", Text(&b));
		Module1.TidyString(&a, 2uL);
		Assert.Equal("xx", Text(&a));
		// Short text assigned over heap text is kept inline again.
		Module1.AssignString(&b, &a);
		Assert.Equal("xx", Text(&b));
		Assert.Equal(15uL, *(ulong*)((byte*)&b + 24));
		// Destroying a one-string range leaves a empty and inline again, capacity 15.
		Module1.DestroyStringRange((StringVectorAllocator*)null, &a, &a + 1);
		Assert.Equal(15uL, *(ulong*)((byte*)&a + 24));
	}

	[Fact]
	public void AVectorMovesItsStringsAndReleasesItsStorage()
	{
		NarrowString* items = Module1.AllocateStringRange((StringVectorAllocator*)null, 2uL);
		Init(items);
		Init(items + 1);
		Module1.TidyString(items, 20uL, (sbyte)'a');
		Module1.TidyString(items + 1, 1uL, (sbyte)'b');
		StringVector vector;
		// The vector is read as three pointers: begin, end of elements and end of storage, the
		// last two both items + 2 since both slots are full.
		NarrowString** pointers = (NarrowString**)&vector;
		pointers[0] = items;
		pointers[1] = items + 2;
		pointers[2] = items + 2;
		StringVectorIterator first;
		StringVectorIterator last;
		Module1.InitVectorIterator(&first, items, null);
		Module1.InitVectorIterator(&last, items + 2, null);
		NarrowString* moved = Module1.AllocateStringRange((StringVectorAllocator*)null, 2uL);
		// The return is one past the last destination, and the sources are left as empty strings.
		Assert.Equal((IntPtr)(moved + 2), (IntPtr)Module1.MoveRange(&vector, first, last, moved));
		Assert.Equal(new string('a', 20), Text(moved));
		Assert.Equal("b", Text(moved + 1));
		Assert.Equal("", Text(items));
		Assert.Equal("", Text(items + 1));
		// Frees the block and sets all three pointers to null.
		Module1.DestroyStorage(&vector);
		Assert.True(pointers[0] == null && pointers[1] == null && pointers[2] == null);
		pointers[0] = moved;
		pointers[1] = moved + 2;
		pointers[2] = moved + 2;
		Module1.DestroyStorage(&vector);
		Assert.True(pointers[0] == null);
	}

	[Fact]
	public void ListsAndTreesHangFromHeadsAndFreeTheirNodes()
	{
		Tree tree;
		TreeNode* root = Module1.BuyTreeHead(&tree);
		Assert.True(Module1.GetTreeNodeLink(root)[0] == null && Module1.GetTreeNodeLink(root)[1] == null);
		Module1.DeallocateNode(&tree, root);
		StringList list;
		StringListNode* head = Module1.BuyListHead((StringListStorage*)&list);
		Assert.True(Module1.GetNodeLink(head)[0] == null && Module1.GetNodeLink(head)[1] == null);
		StringListNode* node = Module1.AllocateListNode((StringListStorage*)&list, head, head);
		Module1.GetNodeLink(head)[0] = node;
		Module1.GetNodeLink(head)[1] = node;
		NarrowString* value = (NarrowString*)((byte*)node + 16);
		Init(value);
		// Thirty characters, past the 15 inline ones, put this text on the heap.
		Module1.TidyString(value, 30uL, (sbyte)'z');
		*(StringListNode**)&list = head;
		*((long*)&list + 1) = 1L;
		// The iterators reach a node's string 16 bytes in, and compare by node.
		StringListIterator begin;
		StringListIterator at;
		Module1.GetBeginIterator(&list, &begin);
		Module1.InitIterator(&at, node, null);
		Assert.True(Module1.IteratorNotEqual(&begin, &at));
		// With begin now on the node itself the two compare equal, since comparison is by node.
		Module1.InitIterator(&begin, node, null);
		Assert.True(Module1.IteratorEqual(&begin, &at));
		Assert.Equal(new string('z', 30), Text(Module1.GetIteratorValue(&at)));
		Module1.DestroyStorage(&list);
		Assert.Equal(0L, *(long*)&list);
		Assert.Equal(0L, *((long*)&list + 1));
	}

	[Fact]
	public void MinPointerFavoursTheLeftOnATie()
	{
		ulong one = 1uL;
		ulong alsoOne = 1uL;
		ulong two = 2uL;
		Assert.True(Module1.MinPointer(&two, &one) == &one);
		Assert.True(Module1.MinPointer(&one, &two) == &one);
		// On a tie the first argument comes back, though the two addresses differ.
		Assert.True(Module1.MinPointer(&one, &alsoOne) == &one);
	}

	[Fact]
	public void ArrayDestructorRunsOnEachElementLastFirst()
	{
		long* items = stackalloc long[3];
		destroyed.Clear();
		// Three 8-byte elements: the callback gets items + 2, then items + 1, then items.
		Module1.__ehvec_dtor(items, 8uL, 3, &Destroy);
		Assert.Equal(new[] { (long)(items + 2), (long)(items + 1), (long)items }, destroyed);
	}

	[Fact]
	public void SectionsAreEnteredAgainByTheThreadThatOwnsThem()
	{
		_RTL_CRITICAL_SECTION section = default(_RTL_CRITICAL_SECTION);
		Module1.EnterSection((critical_section_t*)&section);
		Assert.NotEqual(IntPtr.Zero, section.OwningThread);
		critical_section_capture_t capture;
		critical_section_capture_t captured;
		*(long*)&captured = (long)&section;
		// Copies the held section pointer into capture and enters that section again on the owning
		// thread, so the count reaches 2.
		Module1.CaptureSection(&capture, &captured);
		Assert.Equal((long)&section, *(long*)&capture);
		Assert.Equal(2, section.RecursionCount);
	}

	[Fact]
	public void ACopiedExceptionPointerSharesTheStoredException()
	{
		long* exception = (long*)Module1.@new(8uL);
		long* count = (long*)Module1.@new(8uL);
		*count = 1L;
		exception_ptr stored;
		exception_ptr copy;
		((long**)&stored)[0] = exception;
		((long**)&stored)[1] = count;
		// Returns the destination, shares the same object and raises the count from 1 to 2.
		Assert.True(Module1.CopyExceptionPtr(&copy, &stored) == &copy);
		Assert.Equal((long)exception, *(long*)&copy);
		Assert.Equal(2L, *count);
		// Each destroy lowers the shared count by one.
		Module1.DestroyExceptionPtr(&copy);
		Assert.Equal(1L, *count);
		Module1.DestroyExceptionPtr(&stored);
	}
}
