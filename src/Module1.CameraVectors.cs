/*
 * Treats raw native memory as fixed-layout containers and handles. The containers are growable
 * arrays of 8-byte pointers (cameras, sockets, client connections), 16-byte schedule items,
 * 32-byte motion-zone grids, 4-byte ints and 8-byte chunk ranges. Every container keeps its start
 * address in its first 8 bytes, so a slot is found by adding index times element size to that
 * address. A count is the byte distance between two stored addresses shifted right by log2 of the
 * element size, and storage of 4096 bytes or more comes from AllocateLargeBlock while smaller
 * blocks come from @new. The file also keeps GCHandle values as 64-bit integers inside native
 * structs so they can hold a managed Bitmap, keeps a numbered list of cameras in the current
 * user's registry, splits message lengths into 1024-byte chunks, and queues numbered control
 * messages on a client connection.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Security;
using Microsoft.Win32;

internal partial class Module1
{
	/// <summary>
	/// Allocates a GCHandle whose target is null and writes the handle's 64-bit value into the
	/// first 8 bytes of root. It returns root unchanged. The handle stays allocated until
	/// GCHandle.Free is called on it, so each call must be paired with a later free.
	/// </summary>
	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal static unsafe ManagedHandle* CreateEmptyHandle(ManagedHandle* root)
	{
		// GCHandle.Alloc(null) gives a normal handle with no target yet. ToIntPtr turns it into an
		// opaque integer that can be stored in unmanaged memory and turned back into the same
		// handle later.
		IntPtr pointer = GCHandle.ToIntPtr(GCHandle.Alloc(null));
		*(long*)root = pointer.ToInt64();
		return root;
	}

	/// <summary>
	/// Rebuilds the GCHandle from the 64-bit value that CreateHandle stored at root, then points it
	/// at bitmap. This lets a native struct keep the managed Bitmap reachable by the garbage
	/// collector. root must hold a live handle value, not one that has already been passed to
	/// FreeHandle.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe BitmapHandle* SetHandleTarget(BitmapHandle* root, Bitmap bitmap)
	{
		IntPtr intPtr = new IntPtr(*(long*)root);
		GCHandle gcHandle = (GCHandle)intPtr;
		// Setting Target replaces whatever bitmap the handle held before. After this line the
		// earlier bitmap is no longer kept alive through this slot.
		gcHandle.Target = bitmap;
		return root;
	}

	/// <summary>
	/// Frees the GCHandle stored at root, then writes 0 into the 8 bytes. The slot can then be told
	/// apart from one that holds a live handle. The free must come first because the handle value
	/// is read from the slot before it is cleared.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void FreeHandle(BitmapHandle* root)
	{
		IntPtr intPtr = new IntPtr(*(long*)root);
		GCHandle gcHandle = (GCHandle)intPtr;
		gcHandle.Free();
		*(long*)root = 0L;
	}

	/// <summary>
	/// Same steps as CreateEmptyHandle for a BitmapHandle slot. The expected lifetime is
	/// CreateHandle, then SetHandleTarget any number of times, then one FreeHandle.
	/// </summary>
	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal static unsafe BitmapHandle* CreateHandle(BitmapHandle* root)
	{
		IntPtr pointer = GCHandle.ToIntPtr(GCHandle.Alloc(null));
		*(long*)root = pointer.ToInt64();
		return root;
	}

	/// <summary>
	/// The CameraManager destructor: destroys and frees each Camera, then frees the pointer array.
	/// The caller frees the manager's own 24 bytes.
	/// </summary>
	internal static unsafe void DestructCameraManager(CameraManager* manager)
	{
		// Offsets 0 and 8 of the manager hold the start and end addresses of its camera pointer
		// array, so their byte difference divided by 8 is the camera count. Example: start 0x2000
		// and end 0x2018 are 24 bytes apart, giving 3 cameras.
		long count = CameraRangeCount((Camera***)manager, (Camera***)((byte*)manager + 8));
		for (long i = 0; i < count; i++)
		{
			// Flag value 1 sets bit 0, so DisposeCamera both destructs each camera and frees its
			// 32 bytes. The array slots keep the old addresses until the vector itself is tidied
			// below.
			DisposeCamera(*GetCameraSlot((NativeLayouts.CameraVectorBase*)manager, (ulong)i), 1U);
		}
		// Clears the static runningCameraManager when it refers to the manager being destroyed.
		// Without this, later code reading that static would reach freed memory.
		if (runningCameraManager == manager)
		{
			runningCameraManager = null;
		}
		// Runs after the loop because the loop reads camera pointers out of the array that this
		// call releases.
		TidyCameraVector((NativeLayouts.CameraVectorBase*)manager);
	}

	/// <summary>
	/// Passes the camera to DestructCamera, then frees its 32 bytes only when bit 0 of flags is set. With bit
	/// 0 clear, the memory stays with the caller. The pointer is returned either way and must not
	/// be dereferenced after a freeing call.
	/// </summary>
	internal static unsafe void* DisposeCamera(Camera* camera, uint flags)
	{
		// DestructCamera must run before the delete below, since it works on the camera's memory,
		// which is no longer valid once freed.
		DestructCamera(camera);
		if ((flags & 1) != 0)
		{
			delete((void*)camera, 32UL);
		}
		return camera;
	}

	/// <summary>
	/// The vector's first 8 bytes hold the start of its pointer array, and each slot is 8 bytes.
	/// Example: index 2 gives start + 16. The index is not checked against the vector's size.
	/// </summary>
	internal static unsafe Camera** GetCameraSlot(NativeLayouts.CameraVectorBase* vector, ulong index)
	{
		return (Camera**)((long)(index * 8UL) + *(long*)vector);
	}

	/// <summary>
	/// Forwards to PushBackCamera. value points at the Camera* to store, not at a Camera.
	/// </summary>
	internal static unsafe void AppendCamera(NativeLayouts.CameraVectorBase* vector, Camera** value)
	{
		PushBackCamera(vector, value);
	}

	/// <summary>
	/// Forwards to TidyCameraVector, the same call DestructCameraManager uses to release the
	/// pointer array.
	/// </summary>
	internal static unsafe void ResetCameraVector(NativeLayouts.CameraVectorBase* vector)
	{
		TidyCameraVector(vector);
	}

	/// <summary>
	/// Pure reinterpretation: the returned pointer is the same address under another type.
	/// </summary>
	internal static unsafe NativeLayouts.CameraAllocator* AllocatorBaseToAllocator(NativeLayouts.CameraAllocatorBase* allocatorBase)
	{
		return (NativeLayouts.CameraAllocator*)allocatorBase;
	}

	/// <summary>
	/// Reading the result as a Camera*** yields the array start stored in the core's first field.
	/// </summary>
	internal static unsafe Camera*** CastToCameraPtrPtr(NativeLayouts.CameraVectorCore* core)
	{
		return (Camera***)core;
	}

	internal static unsafe Camera*** CameraPtrPtrFromCore(NativeLayouts.CameraVectorCore* core)
	{
		return (Camera***)core;
	}

	internal static unsafe NativeLayouts.CameraVectorValue* CoreToIteratorBase(NativeLayouts.CameraVectorCore* core)
	{
		return (NativeLayouts.CameraVectorValue*)core;
	}

	internal static unsafe NativeLayouts.CameraVectorValue* CoreToCameraStorage(NativeLayouts.CameraVectorCore* core)
	{
		return (NativeLayouts.CameraVectorValue*)core;
	}

	internal static unsafe NativeLayouts.CameraAllocator* CoreToAllocator(NativeLayouts.CameraVectorCore* core)
	{
		return (NativeLayouts.CameraAllocator*)core;
	}

	/// <summary>
	/// Performs no work; the core is left exactly as it was.
	/// </summary>
	internal static unsafe void ResetCameraCore(NativeLayouts.CameraVectorCore* core)
	{
	}

	/// <summary>
	/// Has an empty body. Ending the lifetime of a range of raw camera pointers touches no memory
	/// here.
	/// </summary>
	internal static unsafe void UninitCameraRange(NativeLayouts.CameraVectorBase* vector, Camera** first, Camera** last)
	{
	}

	/// <summary>
	/// Also empty. Destroying a range of camera pointers does not dispose the cameras they point
	/// at; that happens only in DestructCameraManager's loop.
	/// </summary>
	internal static unsafe void DestroyCameraRange(NativeLayouts.CameraVectorBase* vector, Camera** first, Camera** last)
	{
	}

	internal static unsafe Camera** IdentityCameraPtr(Camera** pointer)
	{
		return pointer;
	}

	internal static unsafe NativeLayouts.CameraVectorValue* AllocatorBaseToStorage(NativeLayouts.CameraAllocatorBase* allocatorBase)
	{
		return (NativeLayouts.CameraVectorValue*)allocatorBase;
	}

	internal static unsafe NativeLayouts.CameraVectorValue* AllocatorBaseToProxy(NativeLayouts.CameraAllocatorBase* allocatorBase)
	{
		return (NativeLayouts.CameraVectorValue*)allocatorBase;
	}

	internal static unsafe Camera** PassThroughCameraPtr(Camera** pointer)
	{
		return pointer;
	}

	/// <summary>
	/// Copies the 8-byte pointer value from source to target. No Camera is copied, only its
	/// address.
	/// </summary>
	internal static unsafe void AssignCameraPtr(NativeLayouts.CameraAllocator* allocator, Camera** target, Camera** source)
	{
		*(long*)target = *(long*)source;
	}

	internal static unsafe void DestroyCameraPointers(Camera** first, Camera** last, NativeLayouts.CameraAllocator* allocator)
	{
	}

	/// <summary>
	/// The vector is passed where an allocator is expected because the allocator view starts at the
	/// same address as the vector.
	/// </summary>
	internal static unsafe void MoveCameraRange(NativeLayouts.CameraVectorBase* vector, Camera** first, Camera** last, Camera** dest)
	{
		UninitializedMoveCameras(first, last, dest, (NativeLayouts.CameraAllocator*)vector);
	}

	internal static unsafe Camera** MoveCameraRangeResult(NativeLayouts.CameraVectorBase* vector, Camera** first, Camera** last, Camera** dest)
	{
		return UninitializedMoveCameras(first, last, dest, (NativeLayouts.CameraAllocator*)vector);
	}

	/// <summary>
	/// 2305843009213693951 is 2^61 - 1, which is ulong.MaxValue divided by 8. It is the largest
	/// count of 8-byte elements whose byte size still fits in a ulong.
	/// </summary>
	internal static unsafe ulong CameraMaxSize(NativeLayouts.CameraVectorBase* vector)
	{
		return 2305843009213693951uL;
	}

	internal static unsafe Camera** AllocateCameraArray(NativeLayouts.CameraAllocator* allocator, ulong count)
	{
		// count * 8 wraps around for counts above the maximum. Example: count 2^61 would wrap to 0
		// bytes and look like an empty request.
		ulong size = count * 8;
		// For an overflowing count the size is replaced by ulong.MaxValue, so the request goes to
		// AllocateLargeBlock as a huge block instead of a small wrapped size.
		if (2305843009213693951uL < count)
		{
			size = ulong.MaxValue;
		}
		void* result;
		// Requests of 4096 bytes or more go to AllocateLargeBlock and smaller ones to @new. A size of 0 returns
		// null and allocates nothing. Example: 600 pointers are 4800 bytes and take the first
		// path; 100 pointers are 800 bytes and take the second.
		if (size >= 4096)
		{
			result = AllocateLargeBlock(size);
		}
		else
		{
			result = ((size == 0) ? null : @new(size));
		}
		return (Camera**)result;
	}

	internal static unsafe NativeLayouts.CameraAllocator* GetCameraAllocator(NativeLayouts.CameraAllocator* allocator)
	{
		return allocator;
	}

	internal static unsafe ulong CameraAllocatorMaxSize(NativeLayouts.CameraAllocator* allocator)
	{
		return 2305843009213693951uL;
	}

	internal static unsafe NativeLayouts.CameraAllocator* CoreToCameraAllocator(NativeLayouts.CameraVectorCore* core)
	{
		return (NativeLayouts.CameraAllocator*)core;
	}

	internal static unsafe void MoveCameraRangeTagged(NativeLayouts.CameraVectorBase* vector, Camera** first, Camera** last, Camera** dest, NativeLayouts.AllocatorTag tag)
	{
		UninitializedMoveCameras(first, last, dest, (NativeLayouts.CameraAllocator*)vector);
	}

	internal static unsafe NativeLayouts.CameraAllocator* AllocatorBaseToCameraAllocator(NativeLayouts.CameraAllocatorBase* allocatorBase)
	{
		return (NativeLayouts.CameraAllocator*)allocatorBase;
	}

	internal static unsafe void DestroyCameraPointersTagged(Camera** first, Camera** last, NativeLayouts.CameraAllocator* allocator, NativeLayouts.AllocatorTag tag)
	{
	}

	/// <summary>
	/// Both arguments point at stored addresses, not at elements. The subtraction runs before the
	/// shift, so the byte difference is divided by 8. Example: addresses 0x1000 and 0x1028 differ
	/// by 40 bytes, giving 5 pointers.
	/// </summary>
	internal static unsafe long CameraRangeCount(Camera*** first, Camera*** last)
	{
		return *(long*)last - *(long*)first >> 3;
	}

	internal static unsafe Camera** CameraPtrIdentity(Camera** pointer)
	{
		return pointer;
	}

	/// <summary>
	/// Same computation as CameraRangeCount; the random-access tag does not change the result.
	/// </summary>
	internal static unsafe long CameraRangeCountTagged(Camera*** first, Camera*** last, NativeLayouts.random_access_iterator_tag tag)
	{
		return *(long*)last - *(long*)first >> 3;
	}

	/// <summary>
	/// Returns source unchanged whatever offset is passed.
	/// </summary>
	internal static unsafe Camera** UnwrapCameraPointerWithCount(Camera** source, long offset)
	{
		return source;
	}

	/// <summary>
	/// Returns the tag it was given; first and last are not read.
	/// </summary>
	internal static unsafe NativeLayouts._Really_trivial_ptr_iterator_tag* SelectCameraIteratorTag(NativeLayouts._Really_trivial_ptr_iterator_tag* tag, Camera*** first, Camera*** last)
	{
		return tag;
	}

	/// <summary>
	/// An iterator over the camera array is just the address of a slot, so setting it stores that
	/// address in its 8 bytes.
	/// </summary>
	internal static unsafe void SetCameraIterator(Camera*** iterator, Camera** pointer)
	{
		*(long*)iterator = (long)pointer;
	}

	/// <summary>
	/// CreateSubKey opens the cameras key or creates it if absent, so the count is 0 on a first run
	/// instead of a null key. Each camera is a subkey, so the subkey count is the number of
	/// cameras. The using declaration closes the key when the method returns.
	/// </summary>
	internal static int GetCameraCount()
	{
		using RegistryKey cameras = Registry.CurrentUser.CreateSubKey("SOFTWARE\\MIREZA, LLC\\iCamPro\\Cameras");
		return cameras.SubKeyCount;
	}

	/// <summary>
	/// Camera subkeys are named by their index as text ("0", "1", ...). This method deletes one and
	/// renames every later one down by one so the names stay contiguous. Example with keys 0 to 3
	/// and index 1: delete "1", so SubKeyCount becomes 3. Then "2" becomes "1" and "3" becomes "2",
	/// and current 4 exceeds 3, which ends the loop and leaves 0, 1 and 2.
	/// </summary>
	internal static void RemoveCameraAt(int index)
	{
		using RegistryKey registryKey = Registry.CurrentUser.CreateSubKey("SOFTWARE\\MIREZA, LLC\\iCamPro\\Cameras");
		// Creating and closing the subkey first makes sure it exists. Without this,
		// DeleteSubKeyTree would throw for a missing subkey.
		registryKey.CreateSubKey(index.ToString()).Close();
		registryKey.DeleteSubKeyTree(index.ToString());
		int current = index + 1;
		// After the delete the highest remaining name equals SubKeyCount, so the loop runs while
		// current is at most the count. When the removed key was the last one, current is already
		// past the count and nothing is renamed.
		if (current <= registryKey.SubKeyCount)
		{
			do
			{
				RegistryUtilities.RenameSubKey(registryKey, current.ToString(), (current - 1).ToString());
				current++;
			}
			while (current <= registryKey.SubKeyCount);
		}
	}

	/// <summary>
	/// Schedule items are 16 bytes each, so the slot is the start address plus index * 16. Example:
	/// index 3 gives start + 48.
	/// </summary>
	internal static unsafe CameraSettings.ScheduleItem* GetScheduleItemSlot(NativeLayouts.ScheduleVector* vector, ulong index)
	{
		return (CameraSettings.ScheduleItem*)((long)(index * 16UL) + *(long*)vector);
	}

	internal static unsafe void AppendScheduleItem(NativeLayouts.ScheduleVector* vector, CameraSettings.ScheduleItem* value)
	{
		PushBackScheduleItem(vector, value);
	}

	/// <summary>
	/// Motion-zone grids are 32 bytes each. Example: index 2 gives start + 64.
	/// </summary>
	internal static unsafe CameraSettings.MotionDetectionZoneGrid* GetMotionZoneSlot(NativeLayouts.MotionZoneVector* vector, ulong index)
	{
		return (CameraSettings.MotionDetectionZoneGrid*)((long)(index * 32UL) + *(long*)vector);
	}

	internal static unsafe void AppendMotionZone(NativeLayouts.MotionZoneVector* vector, CameraSettings.MotionDetectionZoneGrid* value)
	{
		PushBackMotionZone(vector, value);
	}

	/// <summary>
	/// Int slots are 4 bytes each. Example: index 5 gives start + 20.
	/// </summary>
	internal static unsafe int* GetIntSlot(NativeLayouts.IntVector* vector, ulong index)
	{
		return (int*)((long)(index * 4UL) + *(long*)vector);
	}

	/// <summary>
	/// Copies the int array's start address, taken from the vector's first 8 bytes, into the
	/// iterator.
	/// </summary>
	internal static unsafe NativeLayouts.IntIterator* IntVectorBegin(NativeLayouts.IntVector* vector, NativeLayouts.IntIterator* iterator)
	{
		*(long*)iterator = *(long*)vector;
		return iterator;
	}

	internal static unsafe void AppendInt(NativeLayouts.IntVector* vector, int* value)
	{
		PushBackInt(vector, value);
	}

	internal static unsafe void UninitScheduleRange(NativeLayouts.ScheduleVector* vector, CameraSettings.ScheduleItem* first, CameraSettings.ScheduleItem* last)
	{
	}

	internal static unsafe void UninitMotionZoneRange(NativeLayouts.MotionZoneVector* vector, CameraSettings.MotionDetectionZoneGrid* first, CameraSettings.MotionDetectionZoneGrid* last)
	{
	}

	/// <summary>
	/// Stores pointer in the iterator; the container argument is not read.
	/// </summary>
	internal static unsafe NativeLayouts.IntIterator* InitIntIterator(NativeLayouts.IntIterator* iterator, int* pointer, NativeLayouts._Container_base0* container)
	{
		*(long*)iterator = (long)pointer;
		return iterator;
	}

	internal static unsafe void UninitIntRange(NativeLayouts.IntVector* vector, int* first, int* last)
	{
	}

	internal static unsafe NativeLayouts.IntConstIterator* InitIntIteratorBase(NativeLayouts.IntConstIterator* iterator, int* pointer, NativeLayouts._Container_base0* container)
	{
		*(long*)iterator = (long)pointer;
		return iterator;
	}

	internal static unsafe void SwapInts(int* left, int* right)
	{
		int temp = *left;
		*left = *right;
		*right = temp;
	}

	/// <summary>
	/// Forwards to SortInts with a default ComparisonTag, which carries no state.
	/// </summary>
	internal static void SortIntRange(NativeLayouts.IntIterator first, NativeLayouts.IntIterator last)
	{
		SortInts(first, last, default(NativeLayouts.ComparisonTag));
	}

	internal static unsafe CameraSettings.ScheduleItem* IdentityScheduleItem(CameraSettings.ScheduleItem* item)
	{
		return item;
	}

	internal static unsafe CameraSettings.ScheduleItem* PassThroughScheduleItem(CameraSettings.ScheduleItem* item)
	{
		return item;
	}

	internal static unsafe CameraSettings.MotionDetectionZoneGrid* IdentityMotionZone(CameraSettings.MotionDetectionZoneGrid* zone)
	{
		return zone;
	}

	internal static unsafe NativeLayouts.IntHolder* IdentityIntHolder(NativeLayouts.IntHolder* holder)
	{
		return holder;
	}

	internal static unsafe int* IdentityIntPtr(int* pointer)
	{
		return pointer;
	}

	internal static unsafe int* PassThroughIntPtr(int* pointer)
	{
		return pointer;
	}

	/// <summary>
	/// Copies the int value itself, unlike AssignCameraPtr, which copies an address.
	/// </summary>
	internal static unsafe void AssignInt(NativeLayouts.IntAllocator* allocator, int* target, int* source)
	{
		*target = *source;
	}

	/// <summary>
	/// As with the camera helpers, the vector's address doubles as its allocator's address.
	/// </summary>
	internal static unsafe void MoveScheduleRange(NativeLayouts.ScheduleVector* vector, CameraSettings.ScheduleItem* first, CameraSettings.ScheduleItem* last, CameraSettings.ScheduleItem* dest)
	{
		UninitializedMoveScheduleItems(first, last, dest, (NativeLayouts.ScheduleAllocator*)vector);
	}

	internal static unsafe CameraSettings.ScheduleItem* MoveScheduleRangeResult(NativeLayouts.ScheduleVector* vector, CameraSettings.ScheduleItem* first, CameraSettings.ScheduleItem* last, CameraSettings.ScheduleItem* dest)
	{
		return UninitializedMoveScheduleItems(first, last, dest, (NativeLayouts.ScheduleAllocator*)vector);
	}

	/// <summary>
	/// 1152921504606846975 is 2^60 - 1, or ulong.MaxValue / 16. It is the most 16-byte schedule
	/// items whose size fits in a ulong.
	/// </summary>
	internal static unsafe ulong ScheduleMaxSize(NativeLayouts.ScheduleVector* vector)
	{
		return 1152921504606846975uL;
	}

	/// <summary>
	/// Same overflow guard and size split as AllocateCameraArray, with 16-byte items. 256 items or
	/// more (4096 bytes) use AllocateLargeBlock; count 0 returns null.
	/// </summary>
	internal static unsafe CameraSettings.ScheduleItem* AllocateScheduleArray(NativeLayouts.ScheduleAllocator* allocator, ulong count)
	{
		ulong size = count * 16;
		if (1152921504606846975uL < count)
		{
			size = ulong.MaxValue;
		}
		void* result;
		if (size >= 4096)
		{
			result = AllocateLargeBlock(size);
		}
		else
		{
			result = ((size == 0) ? null : @new(size));
		}
		return (CameraSettings.ScheduleItem*)result;
	}

	internal static unsafe NativeLayouts.ScheduleAllocator* GetScheduleAllocator(NativeLayouts.ScheduleAllocator* allocator)
	{
		return allocator;
	}

	internal static unsafe void MoveMotionZoneRange(NativeLayouts.MotionZoneVector* vector, CameraSettings.MotionDetectionZoneGrid* first, CameraSettings.MotionDetectionZoneGrid* last, CameraSettings.MotionDetectionZoneGrid* dest)
	{
		UninitializedMoveMotionZones(first, last, dest, (NativeLayouts.MotionZoneAllocator*)vector);
	}

	internal static unsafe CameraSettings.MotionDetectionZoneGrid* MoveMotionZoneRangeResult(NativeLayouts.MotionZoneVector* vector, CameraSettings.MotionDetectionZoneGrid* first, CameraSettings.MotionDetectionZoneGrid* last, CameraSettings.MotionDetectionZoneGrid* dest)
	{
		return UninitializedMoveMotionZones(first, last, dest, (NativeLayouts.MotionZoneAllocator*)vector);
	}

	/// <summary>
	/// 576460752303423487 is 2^59 - 1, or ulong.MaxValue / 32, the limit for 32-byte motion-zone
	/// grids.
	/// </summary>
	internal static unsafe ulong MotionZoneMaxSize(NativeLayouts.MotionZoneVector* vector)
	{
		return 576460752303423487uL;
	}

	internal static unsafe CameraSettings.MotionDetectionZoneGrid* AllocateMotionZoneArray(NativeLayouts.MotionZoneAllocator* allocator, ulong count)
	{
		ulong size = count * 32;
		if (576460752303423487uL < count)
		{
			size = ulong.MaxValue;
		}
		void* result;
		if (size >= 4096)
		{
			result = AllocateLargeBlock(size);
		}
		else
		{
			result = ((size == 0) ? null : @new(size));
		}
		return (CameraSettings.MotionDetectionZoneGrid*)result;
	}

	internal static unsafe NativeLayouts.MotionZoneAllocator* GetMotionZoneAllocator(NativeLayouts.MotionZoneAllocator* allocator)
	{
		return allocator;
	}

	internal static unsafe void MoveIntRange(NativeLayouts.IntVector* vector, int* first, int* last, int* dest)
	{
		UninitializedMoveInts(first, last, dest, (NativeLayouts.IntAllocator*)vector);
	}

	internal static unsafe int* MoveIntRangeResult(NativeLayouts.IntVector* vector, int* first, int* last, int* dest)
	{
		return UninitializedMoveInts(first, last, dest, (NativeLayouts.IntAllocator*)vector);
	}

	/// <summary>
	/// 4611686018427387903 is 2^62 - 1, or ulong.MaxValue / 4, the limit for 4-byte ints.
	/// </summary>
	internal static unsafe ulong IntMaxSize(NativeLayouts.IntVector* vector)
	{
		return 4611686018427387903uL;
	}

	/// <summary>
	/// With 4-byte ints, 1024 or more (4096 bytes) go to AllocateLargeBlock; counts above 2^62 - 1
	/// request ulong.MaxValue bytes.
	/// </summary>
	internal static unsafe int* AllocateIntArray(NativeLayouts.IntAllocator* allocator, ulong count)
	{
		ulong size = count * 4;
		if (4611686018427387903uL < count)
		{
			size = ulong.MaxValue;
		}
		void* result;
		if (size >= 4096)
		{
			result = AllocateLargeBlock(size);
		}
		else
		{
			result = ((size == 0) ? null : @new(size));
		}
		return (int*)result;
	}

	internal static unsafe NativeLayouts.IntAllocator* GetIntAllocator(NativeLayouts.IntAllocator* allocator)
	{
		return allocator;
	}

	internal static unsafe ulong ScheduleAllocatorMaxSize(NativeLayouts.ScheduleAllocator* allocator)
	{
		return 1152921504606846975uL;
	}

	internal static unsafe NativeLayouts.ScheduleAllocator* ScheduleAllocatorFromBase(NativeLayouts.ScheduleAllocatorBase* allocatorBase)
	{
		return (NativeLayouts.ScheduleAllocator*)allocatorBase;
	}

	internal static unsafe void MoveScheduleRangeTagged(NativeLayouts.ScheduleVector* vector, CameraSettings.ScheduleItem* first, CameraSettings.ScheduleItem* last, CameraSettings.ScheduleItem* dest, NativeLayouts.AllocatorTag tag)
	{
		UninitializedMoveScheduleItems(first, last, dest, (NativeLayouts.ScheduleAllocator*)vector);
	}

	internal static unsafe ulong MotionZoneAllocatorMaxSize(NativeLayouts.MotionZoneAllocator* allocator)
	{
		return 576460752303423487uL;
	}

	internal static unsafe NativeLayouts.MotionZoneAllocator* MotionZoneAllocatorFromBase(NativeLayouts.MotionZoneAllocatorBase* allocatorBase)
	{
		return (NativeLayouts.MotionZoneAllocator*)allocatorBase;
	}

	internal static unsafe void MoveMotionZoneRangeTagged(NativeLayouts.MotionZoneVector* vector, CameraSettings.MotionDetectionZoneGrid* first, CameraSettings.MotionDetectionZoneGrid* last, CameraSettings.MotionDetectionZoneGrid* dest, NativeLayouts.AllocatorTag tag)
	{
		UninitializedMoveMotionZones(first, last, dest, (NativeLayouts.MotionZoneAllocator*)vector);
	}

	internal static unsafe NativeLayouts.IntAllocator* IntAllocatorIdentity(NativeLayouts.IntAllocator* allocator, NativeLayouts.IntAllocator* other)
	{
		return allocator;
	}

	internal static unsafe ulong IntAllocatorMaxSize(NativeLayouts.IntAllocator* allocator)
	{
		return 4611686018427387903uL;
	}

	internal static unsafe NativeLayouts.IntAllocator* IntVectorBaseToAllocator(NativeLayouts.IntVectorBase* vectorBase)
	{
		return (NativeLayouts.IntAllocator*)vectorBase;
	}

	internal static unsafe void MoveIntRangeTagged(NativeLayouts.IntVector* vector, int* first, int* last, int* dest, NativeLayouts.AllocatorTag tag)
	{
		UninitializedMoveInts(first, last, dest, (NativeLayouts.IntAllocator*)vector);
	}

	internal static unsafe NativeLayouts.ScheduleAllocator* ScheduleVectorBaseToAllocator(NativeLayouts.ScheduleVectorBase* vectorBase)
	{
		return (NativeLayouts.ScheduleAllocator*)vectorBase;
	}

	internal static unsafe NativeLayouts.MotionZoneAllocator* MotionZoneVectorBaseToAllocator(NativeLayouts.MotionZoneVectorBase* vectorBase)
	{
		return (NativeLayouts.MotionZoneAllocator*)vectorBase;
	}

	internal static unsafe NativeLayouts.IntAllocator* IntAllocatorBaseToAllocator(NativeLayouts.IntAllocatorBase* allocatorBase)
	{
		return (NativeLayouts.IntAllocator*)allocatorBase;
	}

	internal static unsafe int* ForwardIntPtr(int* pointer)
	{
		return pointer;
	}

	/// <summary>
	/// An int iterator holds only an address, so its value is the int* stored in its first 8 bytes.
	/// </summary>
	internal static unsafe int* IntIteratorValue(NativeLayouts.IntIterator* iterator)
	{
		return (int*)*(long*)iterator;
	}

	/// <summary>
	/// The shift by 4 divides the byte distance by the 16-byte item size. Example: 48 bytes apart
	/// gives 3 items.
	/// </summary>
	internal static unsafe long ScheduleIteratorDistance(CameraSettings.ScheduleItem** first, CameraSettings.ScheduleItem** last)
	{
		return *(long*)last - *(long*)first >> 4;
	}

	/// <summary>
	/// The shift by 5 divides by the 32-byte grid size. Example: 96 bytes apart gives 3 grids.
	/// </summary>
	internal static unsafe long MotionZoneIteratorDistance(CameraSettings.MotionDetectionZoneGrid** first, CameraSettings.MotionDetectionZoneGrid** last)
	{
		return *(long*)last - *(long*)first >> 5;
	}

	/// <summary>
	/// The shift by 2 divides by the 4-byte int size. Example: 20 bytes apart gives 5 ints.
	/// </summary>
	internal static unsafe long IntIteratorDistance(int** first, int** last)
	{
		return *(long*)last - *(long*)first >> 2;
	}

	/// <summary>
	/// Unlike MoveIntRange, this goes through UninitializedCopyInts, so the source range is copied
	/// rather than moved.
	/// </summary>
	internal static unsafe int* CopyIntRange(NativeLayouts.IntVector* vector, int* first, int* last, int* dest)
	{
		return UninitializedCopyInts(first, last, dest, (NativeLayouts.IntAllocator*)vector);
	}

	internal static unsafe int* IntIteratorBase(NativeLayouts.IntIterator* iterator)
	{
		return (int*)*(long*)iterator;
	}

	/// <summary>
	/// Performs no checking; any pair of iterators is accepted.
	/// </summary>
	internal static unsafe void VerifyIntRange(NativeLayouts.IntIterator* first, NativeLayouts.IntIterator* last)
	{
	}

	internal static unsafe CameraSettings.ScheduleItem* PassThroughScheduleIterator(CameraSettings.ScheduleItem* item)
	{
		return item;
	}

	internal static unsafe long ScheduleIteratorDistanceTagged(CameraSettings.ScheduleItem** first, CameraSettings.ScheduleItem** last, NativeLayouts.random_access_iterator_tag tag)
	{
		return *(long*)last - *(long*)first >> 4;
	}

	internal static unsafe CameraSettings.ScheduleItem* UnwrapScheduleItemPointerWithCount(CameraSettings.ScheduleItem* source, long offset)
	{
		return source;
	}

	internal static unsafe NativeLayouts._Really_trivial_ptr_iterator_tag* SelectScheduleIteratorTag(NativeLayouts._Really_trivial_ptr_iterator_tag* tag, CameraSettings.ScheduleItem** first, CameraSettings.ScheduleItem** last)
	{
		return tag;
	}

	internal static unsafe void SetScheduleIterator(CameraSettings.ScheduleItem** iterator, CameraSettings.ScheduleItem* pointer)
	{
		*(long*)iterator = (long)pointer;
	}

	internal static unsafe CameraSettings.MotionDetectionZoneGrid* PassThroughMotionZone(CameraSettings.MotionDetectionZoneGrid* zone)
	{
		return zone;
	}

	internal static unsafe long MotionZoneIteratorDistanceTagged(CameraSettings.MotionDetectionZoneGrid** first, CameraSettings.MotionDetectionZoneGrid** last, NativeLayouts.random_access_iterator_tag tag)
	{
		return *(long*)last - *(long*)first >> 5;
	}

	internal static unsafe CameraSettings.MotionDetectionZoneGrid* UnwrapMotionZonePointerWithCount(CameraSettings.MotionDetectionZoneGrid* source, long offset)
	{
		return source;
	}

	internal static unsafe void SetMotionZoneIterator(CameraSettings.MotionDetectionZoneGrid** iterator, CameraSettings.MotionDetectionZoneGrid* pointer)
	{
		*(long*)iterator = (long)pointer;
	}

	internal static unsafe long IntIteratorDistanceTagged(int** first, int** last, NativeLayouts.random_access_iterator_tag tag)
	{
		return *(long*)last - *(long*)first >> 2;
	}

	internal static unsafe int* UnwrapIntPointerWithCount(int* source, long offset)
	{
		return source;
	}

	internal static unsafe NativeLayouts._Really_trivial_ptr_iterator_tag* SelectIntIteratorTag(NativeLayouts._Really_trivial_ptr_iterator_tag* tag, int** first, int** last)
	{
		return tag;
	}

	internal static unsafe void SetIntIterator(int** iterator, int* pointer)
	{
		*(long*)iterator = (long)pointer;
	}

	internal static unsafe NativeLayouts.IntAllocator* PassThroughIntAllocator(NativeLayouts.IntAllocator* allocator)
	{
		return allocator;
	}

	internal static unsafe CameraSettings.MotionDetectionZoneGrid* PassThroughMotionZonePtr(CameraSettings.MotionDetectionZoneGrid* zone)
	{
		return zone;
	}

	internal static unsafe void VerifyIntRangeTagged(NativeLayouts.IntIterator* first, NativeLayouts.IntIterator* last, NativeLayouts.AlgorithmTag tag)
	{
	}

	internal static unsafe NativeLayouts._Really_trivial_ptr_iterator_tag* SelectIntIteratorTagSecond(NativeLayouts._Really_trivial_ptr_iterator_tag* tag, int** first, int** last)
	{
		return tag;
	}

	/// <summary>
	/// MarshalAs U1 makes the bool cross to native code as a single byte. The result is a plain int
	/// less-than, and the predicate argument is not read.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsLessInt(NativeLayouts.ComparisonTag* predicate, int* left, int* right)
	{
		return *left < *right;
	}

	internal static unsafe void SwapIntValues(int* left, int* right)
	{
		int temp = *left;
		*left = *right;
		*right = temp;
	}

	internal static unsafe CameraSettings.MotionDetectionZoneGrid* PassThroughMotionZoneIter(CameraSettings.MotionDetectionZoneGrid* zone)
	{
		return zone;
	}

	internal static unsafe void UninitIntVectorBase(NativeLayouts.IntVectorBase* vectorBase, NativeLayouts.IntVectorBase* other)
	{
	}

	/// <summary>
	/// Orders three ints in place so that *first &lt;= *mid &lt;= *last. Example 5, 1, 3: the first
	/// step swaps to 1, 5, 3, then 3 &lt; 5 gives 1, 3, 5, and the final check finds 3 not below 1.
	/// Example 3, 2, 1: the first step gives 2, 3, 1, then 1 &lt; 3 gives 2, 1, 3, and 1 &lt; 2
	/// gives 1, 2, 3.
	/// </summary>
	internal static unsafe void MedianOfThreeInts(int* first, int* mid, int* last, NativeLayouts.ComparisonTag predicate)
	{
		int midValue = *mid;
		int firstValue = *first;
		if (midValue < firstValue)
		{
			*mid = firstValue;
			*first = midValue;
		}
		// Re-reading *mid matters because the first step may have just written a new value there.
		int lastValue = *last;
		int currentMid = *mid;
		if (lastValue < currentMid)
		{
			*last = currentMid;
			*mid = lastValue;
			// After the last value moves into mid, it may still be smaller than first, so first is
			// read again and compared.
			int currentFirst = *first;
			if (lastValue < currentFirst)
			{
				*mid = currentFirst;
				*first = lastValue;
			}
		}
	}

	internal static unsafe int** IdentityIntIteratorPtr(int** pointer)
	{
		return pointer;
	}

	internal static unsafe NativeLayouts.IntAllocator* IdentityIntAllocator(NativeLayouts.IntAllocator* allocator)
	{
		return allocator;
	}

	internal static unsafe NativeLayouts.IntVector* IdentityIntVector(NativeLayouts.IntVector* vector)
	{
		return vector;
	}

	/// <summary>
	/// A PixelBuffer is destructed through its ByteBuffer view at the same address.
	/// </summary>
	internal static unsafe void DestructPixelBuffer(PixelBuffer* buffer)
	{
		DestructByteBuffer((ByteBuffer*)buffer);
	}

	/// <summary>
	/// Queues control message 18 with arguments false, 0 and false. SendRequest19 and SendRequest32
	/// differ only in the number; SendRequest20Final alone passes true as the last argument.
	/// </summary>
	internal static unsafe void SendRequest18(ClientConnection* connection)
	{
		QueueControlMessage(connection, 18, false, 0u, false);
	}

	internal static unsafe void SendRequest19(ClientConnection* connection)
	{
		QueueControlMessage(connection, 19, false, 0u, false);
	}

	internal static unsafe void SendRequest20Final(ClientConnection* connection)
	{
		QueueControlMessage(connection, 20, false, 0u, true);
	}

	internal static unsafe void SendRequest32(ClientConnection* connection)
	{
		QueueControlMessage(connection, 32, false, 0u, false);
	}

	/// <summary>
	/// Multiplying by 0.0009765625 (1/1024) and rounding up gives the number of 1024-byte chunks.
	/// Example: 2500 gives 2.44, rounded to 3; 2048 gives exactly 2; 0 gives 0. The connection is
	/// not read.
	/// </summary>
	internal static unsafe uint ChunkCountForLength(ClientConnection* connection, uint length)
	{
		return (uint)Math.Ceiling((double)length * 0.0009765625);
	}

	/// <summary>
	/// Returns the byte length of chunk number chunk, capped at 1024. Example with length 2500:
	/// chunk 0 gives 1024 and chunk 2 gives 2500 - 2048 = 452. For a chunk past the end, the uint
	/// subtraction wraps to a large value and the result is 1024.
	/// </summary>
	internal static unsafe uint ClampChunkLength(ClientConnection* connection, uint length, uint chunk)
	{
		uint remaining = length - chunk * 1024;
		return ((remaining <= 1024) ? remaining : 1024u);
	}

	internal static unsafe void ResetClientConnection(ClientConnection* connection)
	{
	}

	/// <summary>
	/// Forwards to TidySocketVector.
	/// </summary>
	internal static unsafe void ClearSocketVector(NativeLayouts.SocketVector* vector)
	{
		TidySocketVector(vector);
	}

	/// <summary>
	/// Chunk ranges are 8 bytes each. Example: index 4 gives start + 32.
	/// </summary>
	internal static unsafe ChunkRange* GetChunkRangeSlot(NativeLayouts.ChunkRangeVector* vector, ulong index)
	{
		return (ChunkRange*)((long)(index * 8UL) + *(long*)vector);
	}

	internal static unsafe void AppendChunkRange(NativeLayouts.ChunkRangeVector* vector, ChunkRange* value)
	{
		PushBackChunkRange(vector, value);
	}

	internal static unsafe void ClearChunkRangeVector(NativeLayouts.ChunkRangeVector* vector)
	{
		TidyChunkRangeVector(vector);
	}

	internal static unsafe ChunkRange** CastToChunkRangePtrPtr(NativeLayouts.ChunkRangeAllocator* allocator)
	{
		return (ChunkRange**)allocator;
	}

	internal static unsafe ChunkRange** ChunkAllocatorCast(NativeLayouts.ChunkRangeAllocator* allocator)
	{
		return (ChunkRange**)allocator;
	}

	internal static unsafe NativeLayouts.ChunkRangeAllocatorBase* ChunkAllocatorToBase(NativeLayouts.ChunkRangeAllocator* allocator)
	{
		return (NativeLayouts.ChunkRangeAllocatorBase*)allocator;
	}

	internal static unsafe USocket*** CastToSocketPtrPtr(NativeLayouts.SocketVectorBase* vector)
	{
		return (USocket***)vector;
	}

	internal static unsafe NativeLayouts.USocketAllocator* SocketVectorToAllocator(NativeLayouts.SocketVectorBase* vector)
	{
		return (NativeLayouts.USocketAllocator*)vector;
	}

	/// <summary>
	/// The empty range and teardown helpers in this part leave chunk-range and socket memory
	/// untouched.
	/// </summary>
	internal static unsafe void UninitChunkRangeRange(NativeLayouts.ChunkRangeVector* vector, ChunkRange* first, ChunkRange* last)
	{
	}

	internal static unsafe void ResetSocketVector(NativeLayouts.SocketVectorBase* vector)
	{
	}

	internal static unsafe NativeLayouts.ChunkRangeAllocatorBase* ChunkVectorBaseToBase(NativeLayouts.ChunkRangeVectorBase* vectorBase)
	{
		return (NativeLayouts.ChunkRangeAllocatorBase*)vectorBase;
	}

	internal static unsafe void UninitSocketRange(NativeLayouts.SocketVector* vector, USocket** first, USocket** last)
	{
	}

	internal static unsafe NativeLayouts.ChunkRangeVectorValue* ChunkAllocatorToCore(NativeLayouts.ChunkRangeAllocator* allocator)
	{
		return (NativeLayouts.ChunkRangeVectorValue*)allocator;
	}

	internal static unsafe NativeLayouts.ChunkRangeVectorValue* ChunkAllocatorToCoreRef(NativeLayouts.ChunkRangeAllocator* allocator)
	{
		return (NativeLayouts.ChunkRangeVectorValue*)allocator;
	}

	internal static unsafe NativeLayouts.ChunkRangeVectorValue* ChunkVectorToCore(NativeLayouts.ChunkRangeVectorBase* vectorBase)
	{
		return (NativeLayouts.ChunkRangeVectorValue*)vectorBase;
	}

	internal static unsafe NativeLayouts.ChunkRangeVectorValue* ChunkVectorToCoreRef(NativeLayouts.ChunkRangeVectorBase* vectorBase)
	{
		return (NativeLayouts.ChunkRangeVectorValue*)vectorBase;
	}

	internal static unsafe NativeLayouts.USocketAllocator* SocketVectorBaseToAllocator(NativeLayouts.SocketVectorPair* store)
	{
		return (NativeLayouts.USocketAllocator*)store;
	}

	internal static unsafe USocket*** SocketPtrPtrCast(NativeLayouts.SocketVectorBase* vector)
	{
		return (USocket***)vector;
	}

	internal static unsafe void UninitChunkAllocator(NativeLayouts.ChunkRangeAllocator* allocator, NativeLayouts.ChunkRangeAllocator* other)
	{
	}

	internal static unsafe NativeLayouts.SocketVectorValue* SocketVectorToAllocatorCore(NativeLayouts.SocketVectorBase* vector)
	{
		return (NativeLayouts.SocketVectorValue*)vector;
	}

	internal static unsafe NativeLayouts.SocketVectorValue* SocketVectorBaseToVectorValue(NativeLayouts.SocketVectorPair* store)
	{
		return (NativeLayouts.SocketVectorValue*)store;
	}

	internal static unsafe NativeLayouts.SocketVectorValue* SocketVectorToAllocatorRef(NativeLayouts.SocketVectorBase* vector)
	{
		return (NativeLayouts.SocketVectorValue*)vector;
	}

	internal static unsafe NativeLayouts.SocketVectorValue* SocketVectorBaseToVectorValueRef(NativeLayouts.SocketVectorPair* store)
	{
		return (NativeLayouts.SocketVectorValue*)store;
	}

	internal static unsafe void ResetChunkAllocator(NativeLayouts.ChunkRangeAllocator* allocator)
	{
	}

	internal static unsafe void UninitChunkRange(NativeLayouts.ChunkRangeVector* vector, ChunkRange* first, ChunkRange* last)
	{
	}

	internal static unsafe ChunkRange* IdentityChunkRange(ChunkRange* range)
	{
		return range;
	}

	internal static unsafe NativeLayouts.ChunkRangeAllocatorBase* IdentityChunkAllocator(NativeLayouts.ChunkRangeAllocatorBase* allocator)
	{
		return allocator;
	}

	internal static unsafe ChunkRange* PassThroughChunkRange(ChunkRange* range)
	{
		return range;
	}

	internal static unsafe NativeLayouts.ChunkRangeVector* IdentityChunkRangeVector(NativeLayouts.ChunkRangeVector* vector)
	{
		return vector;
	}

	internal static unsafe void DestroySocketPointers(USocket** first, USocket** last, NativeLayouts.USocketAllocator* allocator)
	{
	}

	internal static unsafe void DestroyChunkRanges(ChunkRange* first, ChunkRange* last, NativeLayouts.ChunkRangeAllocatorBase* allocator)
	{
	}

	internal static unsafe NativeLayouts.USocketAllocator* IdentitySocketAllocator(NativeLayouts.USocketAllocator* allocator)
	{
		return allocator;
	}

	internal static unsafe void MoveChunkRange(NativeLayouts.ChunkRangeVector* vector, ChunkRange* first, ChunkRange* last, ChunkRange* dest)
	{
		MoveChunkRangeDirect(first, last, dest, (NativeLayouts.ChunkRangeAllocatorBase*)vector);
	}

	internal static unsafe ChunkRange* MoveChunkRangeResult(NativeLayouts.ChunkRangeVector* vector, ChunkRange* first, ChunkRange* last, ChunkRange* dest)
	{
		return MoveChunkRangeDirect(first, last, dest, (NativeLayouts.ChunkRangeAllocatorBase*)vector);
	}

	/// <summary>
	/// 2^61 - 1, the 8-byte element limit, which chunk ranges share with the camera pointer arrays.
	/// </summary>
	internal static unsafe ulong ChunkRangeMaxSize(NativeLayouts.ChunkRangeVector* vector)
	{
		return 2305843009213693951uL;
	}

	/// <summary>
	/// Same guard and split as the other allocators. 512 or more 8-byte chunk ranges (4096 bytes)
	/// go to AllocateLargeBlock, and count 0 returns null.
	/// </summary>
	internal static unsafe ChunkRange* AllocateChunkRangeArray(NativeLayouts.ChunkRangeAllocatorBase* allocator, ulong count)
	{
		ulong size = count * 8;
		if (2305843009213693951uL < count)
		{
			size = ulong.MaxValue;
		}
		void* result;
		if (size >= 4096)
		{
			result = AllocateLargeBlock(size);
		}
		else
		{
			result = ((size == 0) ? null : @new(size));
		}
		return (ChunkRange*)result;
	}

	internal static unsafe NativeLayouts.ChunkRangeAllocatorBase* GetChunkAllocator(NativeLayouts.ChunkRangeAllocatorBase* allocator)
	{
		return allocator;
	}

	internal static unsafe ulong ChunkAllocatorMaxSize(NativeLayouts.ChunkRangeAllocatorBase* allocator)
	{
		return 2305843009213693951uL;
	}

	internal static unsafe NativeLayouts.ChunkRangeAllocatorBase* ChunkAllocatorToBaseRef(NativeLayouts.ChunkRangeAllocator* allocator)
	{
		return (NativeLayouts.ChunkRangeAllocatorBase*)allocator;
	}

	internal static unsafe void MoveChunkRangeTagged(NativeLayouts.ChunkRangeVector* vector, ChunkRange* first, ChunkRange* last, ChunkRange* dest, NativeLayouts.AllocatorTag tag)
	{
		MoveChunkRangeDirect(first, last, dest, (NativeLayouts.ChunkRangeAllocatorBase*)vector);
	}

	internal static unsafe NativeLayouts.ChunkRangeAllocatorBase* ChunkVectorToBaseRef(NativeLayouts.ChunkRangeVectorBase* vectorBase)
	{
		return (NativeLayouts.ChunkRangeAllocatorBase*)vectorBase;
	}

	internal static unsafe NativeLayouts.ChunkRangeAllocatorBase* IdentityChunkAllocatorRef(NativeLayouts.ChunkRangeAllocatorBase* allocator)
	{
		return allocator;
	}

	internal static unsafe void DestroySocketPointersTagged(USocket** first, USocket** last, NativeLayouts.USocketAllocator* allocator, NativeLayouts.AllocatorTag tag)
	{
	}

	internal static unsafe void DestroyChunkRangesTagged(ChunkRange* first, ChunkRange* last, NativeLayouts.ChunkRangeAllocatorBase* allocator, NativeLayouts.AllocatorTag tag)
	{
	}

	/// <summary>
	/// The other move helpers pass the vector address as the allocator; this one forwards the
	/// allocator it is given. It adds default _General_ptr_iterator_tag and _Unused_parameter
	/// values for UninitializedMoveChunkRanges.
	/// </summary>
	internal static unsafe ChunkRange* MoveChunkRangeDirect(ChunkRange* first, ChunkRange* last, ChunkRange* dest, NativeLayouts.ChunkRangeAllocatorBase* allocator)
	{
		return UninitializedMoveChunkRanges(first, last, dest, allocator, default(NativeLayouts._General_ptr_iterator_tag), default(NativeLayouts._Unused_parameter));
	}

	/// <summary>
	/// The byte distance between the two stored addresses divided by 8 gives the number of chunk
	/// ranges. Example: 64 bytes gives 8.
	/// </summary>
	internal static unsafe long ChunkIteratorDistance(ChunkRange** first, ChunkRange** last)
	{
		return *(long*)last - *(long*)first >> 3;
	}

	internal static unsafe ChunkRange* PassThroughChunkRangePtr(ChunkRange* range)
	{
		return range;
	}

	internal static unsafe long ChunkIteratorDistanceTagged(ChunkRange** first, ChunkRange** last, NativeLayouts.random_access_iterator_tag tag)
	{
		return *(long*)last - *(long*)first >> 3;
	}

	internal static unsafe ChunkRange* UnwrapChunkRangePointerWithCount(ChunkRange* source, long offset)
	{
		return source;
	}

	/// <summary>
	/// Returns the tag it was given; first and last are not read.
	/// </summary>
	internal static unsafe NativeLayouts._Trivially_copyable_ptr_iterator_tag* SelectChunkIteratorTag(NativeLayouts._Trivially_copyable_ptr_iterator_tag* tag, ChunkRange** first, ChunkRange** last)
	{
		return tag;
	}

	internal static unsafe void SetChunkIterator(ChunkRange** iterator, ChunkRange* pointer)
	{
		*(long*)iterator = (long)pointer;
	}

	internal static unsafe void ResetChunkRebinder(NativeLayouts.ChunkRangeRebinder* rebinder)
	{
	}

	internal static unsafe ChunkRange* IdentityChunkRangePtr(ChunkRange* range)
	{
		return range;
	}

	internal static unsafe ChunkRange* PassThroughChunkRangeRef(ChunkRange* range)
	{
		return range;
	}

	/// <summary>
	/// Returns false for every input, without reading the manager, host or token.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool TryHandleProxyToken(ConnectionManager* manager, Host* host, ByteBuffer* proxyToken)
	{
		return false;
	}

	internal static unsafe void ConnectHost(ConnectionManager* manager, Host* connecter)
	{
	}

	/// <summary>
	/// Socket pointer slots are 8 bytes. Example: index 1 gives start + 8.
	/// </summary>
	internal static unsafe USocket** GetSocketSlot(NativeLayouts.SocketVector* vector, ulong index)
	{
		return (USocket**)((long)(index * 8UL) + *(long*)vector);
	}

	/// <summary>
	/// Copies the socket array's start address into the iterator.
	/// </summary>
	internal static unsafe NativeLayouts.SocketIterator* SocketVectorBegin(NativeLayouts.SocketVector* vector, NativeLayouts.SocketIterator* iterator)
	{
		*(long*)iterator = *(long*)vector;
		return iterator;
	}

	/// <summary>
	/// Client connection pointer slots are 8 bytes. Example: index 3 gives start + 24.
	/// </summary>
	internal static unsafe ClientConnection** GetClientSlot(NativeLayouts.ClientVector* vector, ulong index)
	{
		return (ClientConnection**)((long)(index * 8UL) + *(long*)vector);
	}

	internal static unsafe NativeLayouts.ClientIterator* ClientVectorBegin(NativeLayouts.ClientVector* vector, NativeLayouts.ClientIterator* iterator)
	{
		*(long*)iterator = *(long*)vector;
		return iterator;
	}

	/// <summary>
	/// Forwards to TidyClientVector.
	/// </summary>
	internal static unsafe void ClearClientVector(NativeLayouts.ClientVector* vector)
	{
		TidyClientVector(vector);
	}

	/// <summary>
	/// Moves the iterator by offset pointers, that is offset * 8 bytes, in place and returns it.
	/// Example: offset 3 adds 24; a negative offset moves backward. No bounds are checked.
	/// </summary>
	internal static unsafe NativeLayouts.SocketIterator* AdvanceSocketIterator(NativeLayouts.SocketIterator* iterator, long offset)
	{
		*(long*)iterator += offset * 8;
		return iterator;
	}

	internal static unsafe NativeLayouts.SocketIterator* InitSocketIterator(NativeLayouts.SocketIterator* iterator, USocket** pointer, NativeLayouts._Container_base0* container)
	{
		*(long*)iterator = (long)pointer;
		return iterator;
	}

	/// <summary>
	/// Same byte arithmetic as AdvanceSocketIterator, applied to a client-connection iterator.
	/// </summary>
	internal static unsafe NativeLayouts.ClientIterator* AdvanceClientIterator(NativeLayouts.ClientIterator* iterator, long offset)
	{
		*(long*)iterator += offset * 8;
		return iterator;
	}

	internal static unsafe NativeLayouts.ClientIterator* InitClientIterator(NativeLayouts.ClientIterator* iterator, ClientConnection** pointer, NativeLayouts._Container_base0* container)
	{
		*(long*)iterator = (long)pointer;
		return iterator;
	}

	internal static unsafe ClientConnection*** CastToClientPtrPtr(NativeLayouts.ClientVectorBase* vectorBase)
	{
		return (ClientConnection***)vectorBase;
	}

	internal static unsafe ClientConnection*** ClientVectorBaseCast(NativeLayouts.ClientVectorBase* vectorBase)
	{
		return (ClientConnection***)vectorBase;
	}

	internal static unsafe NativeLayouts.ClientVectorValue* ClientVectorBaseToVectorValue(NativeLayouts.ClientVectorBase* vectorBase)
	{
		return (NativeLayouts.ClientVectorValue*)vectorBase;
	}

	internal static unsafe NativeLayouts.ClientAllocatorBase* ClientVectorBaseToAllocator(NativeLayouts.ClientVectorBase* vectorBase)
	{
		return (NativeLayouts.ClientAllocatorBase*)vectorBase;
	}

	internal static unsafe void UninitClientRange(NativeLayouts.ClientVector* vector, ClientConnection** first, ClientConnection** last)
	{
	}

	internal static unsafe void ResetClientVectorBase(NativeLayouts.ClientVectorBase* vectorBase)
	{
	}

	/// <summary>
	/// Const-iterator form of AdvanceSocketIterator with identical arithmetic.
	/// </summary>
	internal static unsafe NativeLayouts.SocketConstIterator* AdvanceSocketIteratorBase(NativeLayouts.SocketConstIterator* iterator, long offset)
	{
		*(long*)iterator += offset * 8;
		return iterator;
	}

	internal static unsafe NativeLayouts.SocketConstIterator* InitSocketIteratorBase(NativeLayouts.SocketConstIterator* iterator, USocket** pointer, NativeLayouts._Container_base0* container)
	{
		*(long*)iterator = (long)pointer;
		return iterator;
	}

	internal static unsafe NativeLayouts.ClientVectorValue* ConnectionStoreToVectorValue(NativeLayouts.ConnectionStoreBase* store)
	{
		return (NativeLayouts.ClientVectorValue*)store;
	}

	internal static unsafe NativeLayouts.ClientAllocatorBase* ConnectionStoreToAllocator(NativeLayouts.ConnectionStoreBase* store)
	{
		return (NativeLayouts.ClientAllocatorBase*)store;
	}

	/// <summary>
	/// Const-iterator form of AdvanceClientIterator; offset * 8 bytes are added in place.
	/// </summary>
	internal static unsafe NativeLayouts.ClientConstIterator* AdvanceClientIteratorBase(NativeLayouts.ClientConstIterator* iterator, long offset)
	{
		*(long*)iterator += offset * 8;
		return iterator;
	}

	internal static unsafe NativeLayouts.ClientConstIterator* InitClientIteratorBase(NativeLayouts.ClientConstIterator* iterator, ClientConnection** pointer, NativeLayouts._Container_base0* container)
	{
		*(long*)iterator = (long)pointer;
		return iterator;
	}

	internal static unsafe NativeLayouts.ClientVectorValue* ClientVectorBaseToVectorValueRef(NativeLayouts.ClientVectorBase* vectorBase)
	{
		return (NativeLayouts.ClientVectorValue*)vectorBase;
	}

	/// <summary>
	/// Accepts any offset without checking it against the container.
	/// </summary>
	internal static unsafe void VerifySocketOffset(NativeLayouts.SocketConstIterator* iterator, long offset)
	{
	}

	internal static unsafe NativeLayouts.ClientVectorValue* ConnectionStoreToVectorValueRef(NativeLayouts.ConnectionStoreBase* store)
	{
		return (NativeLayouts.ClientVectorValue*)store;
	}

	/// <summary>
	/// Likewise accepts any offset for a client const iterator without checking.
	/// </summary>
	internal static unsafe void VerifyClientOffset(NativeLayouts.ClientConstIterator* iterator, long offset)
	{
	}
}
