using System;

namespace PELNETO.ViewModel
{
    // 파일 이름 체크 결과에 따른 Enum
    internal enum _e_Chk_Ret_File_Name
    {
        /// <summary>
        /// Only 0 means the name passed; every other value is a failure reason.
        /// </summary>
        CHK_RET_FILE_NAME_OK = 0,       // 정상 디렉토리
        CHK_RET_FILE_NAME_ALREADY,       // 이미 디렉토리 존재
        CHK_RET_FILE_NAME_LENGTH_OVER,  // 파일 이름 길이 260개 오버
        CHK_RET_FILE_NAME_LENGTH_0,     // 파일 이름 길이 0
    }
}
