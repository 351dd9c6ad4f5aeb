-- 药房库存与销售：这些窗体读写的表（PostgreSQL）
-- 名称一律小写；查询用带引号的别名返回窗体读取的列名。

-- 用户与权限
create table userinfo (
    id serial primary key,
    name varchar(20) not null,
    role_id int not null default 0
);

create table role_permission (
    role_id int not null,
    sub_code varchar(10) not null,
    primary key (role_id, sub_code)
);

-- 基础信息：单位、分类、剂型、生产厂商（西药 is_mdc = true，中药 false）
create table base_info (
    is_mdc boolean not null,
    kind varchar(20) not null,
    code varchar(20) not null,
    name varchar(50) not null,
    primary key (is_mdc, kind, code)
);

create table supply_factory (
    code varchar(20) primary key,
    name varchar(50) not null
);

create table pay_way (
    code varchar(10) primary key,
    name varchar(20) not null
);

-- 西药
create table mdc_room (
    bar_code varchar(30) primary key,
    name varchar(50) not null,
    chs_code varchar(30) not null default '',
    license_title varchar(50) not null default '',
    standards varchar(50) not null default '',
    type_code varchar(20) not null default '',
    unit_code varchar(20) not null default '',
    drug_form_code varchar(20) not null default '',
    production_factory_code varchar(20) not null default '',
    min_storage int not null default 0,
    max_storage int not null default 0,
    is_fraction boolean not null default false,
    is_discount boolean not null default false,
    is_unsell boolean not null default false,
    fraction_base real not null default 0,
    discount int not null default 100
);

create table mdc_batch (
    bar_code varchar(30) not null,
    in_storage_date timestamp not null,
    batch_number varchar(30) not null default '',
    count int not null default 0,
    in_count int not null default 0,
    in_price real not null default 0,
    out_price real not null default 0,
    production_date date not null default '1753-01-01',
    effective_date date not null default '1753-01-01',
    supply_factory_code varchar(20) not null default '',
    price_code varchar(10) not null default '',
    primary key (bar_code, in_storage_date)
);

create table mdc_price (
    bar_code varchar(30) not null,
    price_code varchar(10) not null,
    price_value real not null default 0,
    primary key (bar_code, price_code)
);

create table in_storage_history (
    id serial primary key,
    in_storage_id varchar(30) not null default '',
    bar_code varchar(30) not null,
    name varchar(50) not null default '',
    chs_code varchar(30) not null default '',
    batch_number varchar(30) not null default '',
    count int not null default 0,
    price real not null default 0,
    in_date date not null,
    in_storage_date timestamp not null,
    production_date date not null default '1753-01-01',
    effective_date date not null default '1753-01-01',
    license_title varchar(50) not null default '',
    standards varchar(50) not null default '',
    type_code varchar(20) not null default '',
    unit_code varchar(20) not null default '',
    drug_form_code varchar(20) not null default '',
    production_factory_code varchar(20) not null default '',
    supply_factory_code varchar(20) not null default '',
    worker varchar(20) not null default ''
);

-- 中药
create table mdc_chs_room (
    id varchar(30) primary key,
    name varchar(50) not null,
    chs_code varchar(30) not null default '',
    standards varchar(50) not null default '',
    type_code varchar(20) not null default '',
    unit_code varchar(20) not null default '',
    production_area_code varchar(20) not null default '',
    min_storage int not null default 0,
    max_storage int not null default 0,
    is_fraction boolean not null default false,
    is_discount boolean not null default false,
    is_unsell boolean not null default false,
    fraction_base real not null default 0,
    discount int not null default 100
);

create table mdc_chs_batch (
    id varchar(30) not null,
    in_storage_date timestamp not null,
    count int not null default 0,
    in_count int not null default 0,
    in_price real not null default 0,
    out_price real not null default 0,
    supply_factory_code varchar(20) not null default '',
    price_code varchar(10) not null default '',
    primary key (id, in_storage_date)
);

create table mdc_chs_price (
    chs_mdc_id varchar(30) not null,
    price_code varchar(10) not null,
    price_value real not null default 0,
    primary key (chs_mdc_id, price_code)
);

create table in_chs_storage_history (
    id serial primary key,
    in_storage_id varchar(30) not null default '',
    chs_mdc_id varchar(30) not null,
    name varchar(50) not null default '',
    chs_code varchar(30) not null default '',
    count int not null default 0,
    price real not null default 0,
    in_date date not null,
    in_storage_date timestamp not null,
    standards varchar(50) not null default '',
    type_code varchar(20) not null default '',
    unit_code varchar(20) not null default '',
    production_area_code varchar(20) not null default '',
    supply_factory_code varchar(20) not null default '',
    worker varchar(20) not null default ''
);

-- 销售：消费单（西药单号含 X），结算，西药与中药清单
create table consumption (
    id varchar(20) primary key,
    cost real not null default 0,
    real_pay real not null default 0,
    pay_date timestamp not null default now(),
    amount int not null default 0,
    retail_worker varchar(20) not null default ''
);

create table consumption_pay (
    consumption_id varchar(20) not null,
    pay_way_code varchar(10) not null,
    pay real not null default 0,
    primary key (consumption_id, pay_way_code)
);

create table retail (
    consumption_id varchar(20) not null,
    bar_code varchar(30) not null,
    batch_number varchar(30) not null default '',
    count int not null default 0,
    in_price real not null default 0,
    out_price real not null default 0,
    discount int not null default 100,
    retail_date timestamp not null default now(),
    primary key (consumption_id, bar_code)
);

create table retail_chs (
    consumption_id varchar(20) not null,
    chs_mdc_id varchar(30) not null,
    count int not null default 0,
    in_price real not null default 0,
    out_price real not null default 0,
    retail_date timestamp not null default now(),
    primary key (consumption_id, chs_mdc_id)
);

-- 会员卡与会员消费
create table member_card (
    id varchar(20) primary key,
    card_state varchar(10) not null default '正常',
    name varchar(20) not null default '',
    sex varchar(2) not null default '女',
    birthday date not null default '1753-01-01',
    identity_card varchar(20) not null,
    fraction real not null default 0,
    cash real not null default 0,
    discount int not null default 100
);

create table member_consumption (
    consumption_id varchar(20) primary key,
    identity_card varchar(20) not null,
    consumption real not null default 0,
    fraction real not null default 0
);

-- 退药记录
create table returned_medicine (
    id serial primary key,
    consumption_id varchar(20) not null,
    bar_code varchar(30) not null,
    name varchar(50) not null default '',
    count int not null default 0,
    out_price real not null default 0,
    discount int not null default 100,
    sum real not null default 0,
    cost real not null default 0,
    fraction real not null default 0,
    reason varchar(100) not null default '',
    return_date timestamp not null default now(),
    worker varchar(20) not null default ''
);

-- 处方登记
create table register_prescribe (
    consumption_id varchar(20) primary key,
    name varchar(20) not null,
    sex boolean not null default true,
    age int not null default 0,
    telephone varchar(20) not null default '',
    address varchar(100) not null default '',
    reg_address varchar(100) not null default '',
    reg_date timestamp not null,
    reg_part_type varchar(50) not null default '',
    illness varchar(100) not null default '',
    doctor varchar(20) not null default '',
    checker varchar(20) not null default '',
    taker varchar(20) not null default '',
    memo varchar(200) not null default ''
);

-- 供应厂商：每个药品、中药向每个厂商的最近一次进价（InPriceFrm 在其后加 where Name like ...）
create view v_supply_mdc as
select distinct on (h.bar_code, h.supply_factory_code)
       m.name, u.name as unit, h.price, f.name as production_factory, m.license_title,
       m.standards, s.name as supply_factory, h.in_storage_date as login_date,
       d.name as drug_form, h.supply_factory_code
  from in_storage_history h
  join mdc_room m on m.bar_code = h.bar_code
  join supply_factory s on s.code = h.supply_factory_code
  left join base_info u on u.is_mdc and u.kind = '单位' and u.code = m.unit_code
  left join base_info f on f.is_mdc and f.kind = '生产厂商' and f.code = m.production_factory_code
  left join base_info d on d.is_mdc and d.kind = '剂型' and d.code = m.drug_form_code
 order by h.bar_code, h.supply_factory_code, h.in_storage_date desc;

create view v_supply_mdc_chs as
select distinct on (h.chs_mdc_id, h.supply_factory_code)
       m.name, u.name as unit, h.price, a.name as production_area, m.standards,
       s.name as supply_factory, h.in_storage_date as login_date, h.supply_factory_code
  from in_chs_storage_history h
  join mdc_chs_room m on m.id = h.chs_mdc_id
  join supply_factory s on s.code = h.supply_factory_code
  left join base_info u on not u.is_mdc and u.kind = '单位' and u.code = m.unit_code
  left join base_info a on not a.is_mdc and a.kind = '产地' and a.code = m.production_area_code
 order by h.chs_mdc_id, h.supply_factory_code, h.in_storage_date desc;
