CREATE TABLE EmvExamine (
    ExamineNumber varchar(255),
    ExamineDes varchar(255),
    ExamineTitle varchar(255),
    ExamineStatusExpected varchar(255),
    ExamineAddDetails varchar(255),
    ExamineEqualsParameters varchar(255),
    InputXml varchar(8000),
    OutputXml varchar(8000),
    DateTime varchar(255),
    Retailer varchar(255),
    ExamineStatus varchar(255)
);
